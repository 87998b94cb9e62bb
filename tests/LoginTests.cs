/*
 * Drives the main form through Ui to check the default login controls, how the radio buttons swap
 * them, the result and state of each login probe, and the order in which 执行 reports a login that
 * is not confirmed. The last test runs DbBase's statement, reader and stored-procedure calls on
 * the MySQL login. The probes succeed without any typing, so the form's prefilled settings reach
 * both test servers.
 */
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using QUADETRA.DataOutIn.Driver;
using QUADETRA.DataOutIn.LoginControls;
using Xunit;

namespace QUADETRA.DataOutIn.Tests
{
    public class LoginTests
    {
        [Fact]
        public void StartShowsAnOracleLoginOnEachSide()
        {
            using (FormMain form = Ui.Start())
            {
                Assert.Equal("数据导出工具", form.Text);
                // Without any radio button pressed, both sides start on the Oracle login.
                Assert.IsType<LoginControlOracleClient>(Ui.Find<Panel>(form, "pnlFrom").Controls[0]);
                Assert.IsType<LoginControlOracleClient>(Ui.Find<Panel>(form, "pnlTo").Controls[0]);
            }
        }

        [Fact]
        public void RadioButtonsPutTheMatchingControlInTheirSide()
        {
            using (FormMain form = Ui.Start())
            {
                Ui.Click(form, "radioBtnMySqlDataFrom");
                Ui.Click(form, "radioBtnMySqlDataTo");
                Assert.IsType<LoginControlMySqlData>(Ui.Find<Panel>(form, "pnlFrom").Controls[0]);
                Assert.IsType<LoginControlMySqlData>(Ui.Find<Panel>(form, "pnlTo").Controls[0]);
                Ui.Click(form, "radioBtnOracleClientTo");
                Assert.IsType<LoginControlOracleClient>(Ui.Find<Panel>(form, "pnlTo").Controls[0]);
                // Switching a side replaces its control instead of adding another one.
                Assert.Single(Ui.Find<Panel>(form, "pnlTo").Controls);
            }
        }

        [Fact]
        public void LoginProbeShowsItsResultForEitherDatabase()
        {
            using (FormMain form = Ui.Start())
            {
                Ui.Click(form, "radioBtnMySqlDataFrom");
                Panel from = Ui.Find<Panel>(form, "pnlFrom");
                Panel to = Ui.Find<Panel>(form, "pnlTo");

                // The source side is MySQL and the target side stays Oracle, so one probe of each
                // database type runs.
                Ui.Click(from, "btnLogin");
                Ui.Click(to, "btnLogin");
                Assert.Equal("登录成功", Ui.Find<Label>(from, "lblLoginState").Text);
                Assert.Equal("登录成功", Ui.Find<Label>(to, "lblLoginState").Text);
                Assert.Equal(LoginState.YES, ((ILoginClient)to.Controls[0]).State);

                // Only the text box is changed; the next probe must pick up the new password and
                // report a failure.
                Ui.Find<TextBox>(from, "txtPassWord").Text = "wrong";
                Ui.Click(from, "btnLogin");
                Assert.Equal("登录失败", Ui.Find<Label>(from, "lblLoginState").Text);
                Assert.Equal(LoginState.NO, ((ILoginClient)from.Controls[0]).State);
            }
        }

        [Fact]
        public void ExcuteRefusesASideWhoseLoginIsNo()
        {
            using (FormMain form = Ui.Start())
            {
                string message = null;
                // With neither side probed, the source's message comes first, so the source is
                // checked before the target.
                Ui.WithDialog(() => Ui.Click(form, "btnExcute"), box => message = Ui.CloseMessage(box));
                Assert.Equal("源数据库登录验证失败！", message);

                Ui.Click(Ui.Find<Panel>(form, "pnlFrom"), "btnLogin");
                Ui.WithDialog(() => Ui.Click(form, "btnExcute"), box => message = Ui.CloseMessage(box));
                Assert.Equal("目标数据库登录验证失败！", message);
                // A refusal leaves the button usable for a retry.
                Assert.True(Ui.Find<Button>(form, "btnExcute").Enabled);
            }
        }

        [Fact]
        public void StatementCallsRunOnALogin()
        {
            using (FormMain form = Ui.Start())
            {
                Ui.Click(form, "radioBtnMySqlDataFrom");
                LoginInfo info = Ui.Login(form, "pnlFrom");
                DbBase db = new DbBase();
                db.ExcuteSql("DROP TABLE IF EXISTS probe_t", info);
                db.ExcuteSql("CREATE TABLE probe_t (id INT, name VARCHAR(20))", info);
                db.ExcuteSql("DROP PROCEDURE IF EXISTS probe_p", info);
                db.ExcuteSql("CREATE PROCEDURE probe_p() SELECT name FROM probe_t", info);
                // The apostrophe goes in as a parameter value, and the stored procedure reads it
                // back unchanged.
                Assert.True(db.ExcuteSql("INSERT INTO probe_t VALUES (@id, @name)",
                    new IDataParameter[] { new MySqlParameter("@id", 1), new MySqlParameter("@name", "o'k") }, info));

                using (IDataReader rd = db.GetReader("SELECT id FROM probe_t", info))
                {
                    Assert.True(rd.Read());
                    Assert.Equal(1, rd.GetInt32(0));
                }
                using (IDataReader rd = db.GetReaderForStoredProcedure("probe_p", info))
                {
                    Assert.True(rd.Read());
                    Assert.Equal("o'k", rd.GetString(0));
                }
            }
        }
    }
}
