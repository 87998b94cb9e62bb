using System;
using System.Windows.Forms;
using QUADETRA.DataOutIn.Driver;

namespace QUADETRA.DataOutIn.LoginControls
{
    /// <summary>
    /// Base of the login controls: holds the login info and the probe's state, and below the
    /// subclass's group box a 登录 button that asks the service to probe the login.
    /// </summary>
    public partial class AbstractLoginControl : UserControl, ILoginClient
    {
        public ILoginService service;
        private readonly LoginBaseInfo loginBaseInfo = new LoginBaseInfo();

        public AbstractLoginControl()
        {
            InitializeComponent();
        }

        public LoginState State { get; set; }

        public LoginBaseInfo LoginBaseInfo
        {
            get { return loginBaseInfo; }
        }

        /// <summary>
        /// Hooks the subclass's text boxes by name, so each edit lands in CurrLoginInfo.
        /// </summary>
        protected void Init()
        {
            Hook("txtService", delegate(string text) { LoginBaseInfo.CurrLoginInfo.Host = text; });
            Hook("txtDataBase", delegate(string text) { LoginBaseInfo.CurrLoginInfo.DataBase = text; });
            Hook("txtPort", delegate(string text) { LoginBaseInfo.CurrLoginInfo.Port = text; });
            Hook("txtUserId", delegate(string text) { LoginBaseInfo.CurrLoginInfo.UserId = text; });
            Hook("txtPassWord", delegate(string text) { LoginBaseInfo.CurrLoginInfo.PassWord = text; });
        }

        private void Hook(string name, Action<string> set)
        {
            foreach (Control box in Controls.Find(name, true))
                box.TextChanged += delegate { set(box.Text); };
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            service.Excute(LoginBaseInfo.CurrLoginInfo, this);
            lblLoginState.Text = State == LoginState.YES ? "登录成功" : "登录失败";
        }
    }
}
