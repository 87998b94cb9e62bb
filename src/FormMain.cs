/*
 * Main window where the user picks a source and a target database type, each shown with its own
 * login control, and starts an export. Choosing a type swaps the login control in the matching
 * panel and hands it this form as its ILoginService. Through that interface, Excute tests a login
 * with DbBase.LoginDb and stores the result on the control. The execute button runs
 * DbBase.OutDataToDb only once both controls report a successful login.
 */
using System;
using System.Windows.Forms;
using QUADETRA.DataOutIn.Driver;
using QUADETRA.DataOutIn.LoginControls;

namespace QUADETRA.DataOutIn
{
    public partial class FormMain : Form, ILoginService
    {
        public FormMain()
        {
            InitializeComponent();
            // Fills both panels with the login controls for the options that are checked by
            // default, before the form is shown.
            radioBtnOracleFromTo_CheckedChanged(radioBtnOracleClientFrom, null);
            radioBtnOracleFromTo_CheckedChanged(radioBtnOracleClientTo, null);
        }

        /// <summary>
        /// Returns the panel's only control as an ILoginClient, or null when the panel holds no
        /// controls or more than one.
        /// </summary>
        private ILoginClient GetLoginControlFrom()
        {
            int controlSize = this.pnlFrom.Controls.Count;
            if(controlSize==1)
            return this.pnlFrom.Controls[0] as ILoginClient;
            return null;
        }

        private ILoginClient GetLoginControlTo()
        {
            int controlSize = this.pnlTo.Controls.Count;
            if (controlSize == 1)
                return this.pnlTo.Controls[0] as ILoginClient;
            return null;
        }
       

        private void btnExcute_Click(object sender, EventArgs e)
        {
            // The button is disabled while an export runs so it cannot start twice, and every exit
            // path enables it again.
            btnExcute.Enabled=false;
            if (GetLoginControlFrom().State == LoginState.NO)
            {
                MessageBox.Show("源数据库登录验证失败！");
                btnExcute.Enabled=true;
                return;
            }
            if (GetLoginControlTo().State == LoginState.NO)
            {
                MessageBox.Show("目标数据库登录验证失败！");
                btnExcute.Enabled=true;
                return;
            }
            try
            {
                ExcuteDataOut(GetLoginControlFrom().LoginBaseInfo.CurrLoginInfo, GetLoginControlTo().LoginBaseInfo.CurrLoginInfo);
            }
            finally
            {
                btnExcute.Enabled=true;
            }
        }


        private void radioBtnOracleFromTo_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rbnSender = sender as RadioButton;
            AbstractLoginControl control = null;
            // Derives the factory key from the button name; for example, radioBtnMySqlDataFrom
            // becomes MySqlData.
            string name = rbnSender.Name.Replace("radioBtn","").Replace("From","").Replace("To","");
            control = LoginControlFactory.GetLoginControl(name);
            // Gives the login control a way back to this form, so it can test its login through
            // Excute.
            control.service = this;
            if (rbnSender.Name.Contains("From"))
            {
                // The old control is disposed before it is removed, because Controls.Clear on its
                // own does not dispose it.
                if (pnlFrom.Controls.Count > 0)
                    pnlFrom.Controls[0].Dispose();
                pnlFrom.Controls.Clear();
                pnlFrom.Controls.Add(control);
            }
            if (rbnSender.Name.Contains("To"))
            {
                if (pnlTo.Controls.Count > 0)
                    pnlTo.Controls[0].Dispose();
                pnlTo.Controls.Clear();
                pnlTo.Controls.Add(control);
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            radioBtnOracleClientTo.PerformClick();
        }
        #region ILoginService 成员
        public void Excute(LoginInfo info, ILoginClient client)
        {
            DbBase db = new DbBase();
            client.State = db.LoginDb(info);
        }

        public void ExcuteDataOut(LoginInfo from,LoginInfo to)
        {
            // The marquee bar is shown while the export runs and is hidden again in finally.
            progressBar1.Visible=true;
            progressBar1.Enabled=true;
            if (GetLoginControlFrom().State == LoginState.NO)
            {
                return;
            }
            if (GetLoginControlTo().State == LoginState.NO)
            {
                return;
            } 
            DbBase db = new DbBase();
            try
            {
                db.OutDataToDb(GetLoginControlFrom().LoginBaseInfo.CurrLoginInfo, GetLoginControlTo().LoginBaseInfo.CurrLoginInfo);
            }
            finally
            {
                progressBar1.Enabled=true;
                progressBar1.Visible = false;
            }
        }
        #endregion
    }
}
