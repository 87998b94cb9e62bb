using System;
using System.Reflection;
using System.Windows.Forms;
using QUADETRA.DataOutIn.Driver;
using QUADETRA.DataOutIn.LoginControls;
using Xunit;

// The tests share one display and one set of databases.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUADETRA.DataOutIn.Tests
{
    /// <summary>
    /// Drives FormMain as a user would: finds controls by name and answers modal dialogs.
    /// </summary>
    static class Ui
    {
        public static FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>The login that the control in the named panel edits.</summary>
        public static LoginInfo Login(Control form, string panel)
        {
            return ((ILoginClient)Find<Panel>(form, panel).Controls[0]).LoginBaseInfo.CurrLoginInfo;
        }

        public static void Click(Control root, string name)
        {
            Control control = Find<Control>(root, name);
            if (control is RadioButton)
                ((RadioButton)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens is handed to answer from a WinForms timer,
        /// since the action does not return while a dialog is open. Tells whether one opened.
        /// </summary>
        public static bool WithDialog(Action action, Action<Form> answer)
        {
            bool seen = false;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                if (dialog is FormMain)
                    return;
                seen = true;
                answer(dialog);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return seen;
        }

        /// <summary>Closes a message box and returns its text.</summary>
        public static string CloseMessage(Form box)
        {
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close();
            return text;
        }
    }
}
