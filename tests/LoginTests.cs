/*
 * Drives the Login form and its register and find-password dialogs against the fax service. The
 * tests check the login result, the global account settings login fills in, and the history,
 * auto-login and registration files it keeps. Files are deleted before each scenario so no earlier
 * run carries over. NetworkFailureOffersOfflineMode redirects the service URL in the settings and
 * restores it in finally.
 */
using System.IO;
using System.Windows.Forms;
using albeVel;
using albeVel.User;
using albeVel.UserManage;
using Xunit;

namespace Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Deleting the auto-login file before the form is created keeps a stored login from being
        /// used when the form is shown.
        /// </summary>
        static Login Open(string user, string password, bool autoLogin)
        {
            File.Delete(galveLixSetting.strAutoLoginPath);
            Login login = new Login();
            login.Show();
            Ui.Get<ComboBox>(login, "comboBoxUser").Text = user;
            Ui.Get<TextBox>(login, "txtBoxPwd").Text = password;
            Ui.Get<CheckBox>(login, "chkboxAutoLogin").Checked = autoLogin;
            return login;
        }

        static void LogIn(Login login)
        {
            Ui.Call(login, "skinBtnLogin_Click", null, null);
            // The attempt may finish after the click returns, so the wait covers every way it can
            // end: the form disposed, the form hidden, or a message reported.
            Ui.WaitFor(() => login.IsDisposed || !login.Visible || Ui.Messages.Count > 0);
        }

        [Fact]
        public void RightPasswordLogsInRemembersTheNumberAndLogsInAgainOnTheNextStart()
        {
            File.Delete(galveLixSetting.strUserHistoryPath);
            File.Delete(galveLixSetting.strAutoLoginPath);
            galveLixSetting.isReLogined = false;
            Ui.Run(() =>
            {
                Login login = Open("02088880001", "123456", true);
                LogIn(login);
                Assert.Equal(DialogResult.OK, login.LoginResult);
            });
            Assert.Equal("02088880001", WSSetting.strUser);
            Assert.Equal("123456", WSSetting.strPassword);
            Assert.False(galveLixSetting.isOffline);
            Assert.Equal("2099-12-31", WSSetting.strDueDate);
            // The history should hold exactly the one number that logged in.
            Assert.Equal(new[] { "02088880001" }, UserHistory.ParseUserHistory(galveLixSetting.strUserHistoryPath));

            // Clearing the user means the later equality proves that the auto-login set it again.
            WSSetting.strUser = "";
            Ui.Run(() =>
            {
                // No fields are filled in; only the auto-login file saved by the ticked checkbox
                // above can make this form log in.
                Login next = new Login();
                next.Show();
                Ui.WaitFor(() => next.IsDisposed || !next.Visible);
                Assert.Equal(DialogResult.OK, next.LoginResult);
            });
            Assert.Equal("02088880001", WSSetting.strUser);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndAutoLoginIsCleared()
        {
            Ui.Run(() =>
            {
                Login login = Open("02088880001", "999999", true);
                LogIn(login);
                Assert.NotEqual(DialogResult.OK, login.LoginResult);
                // The refusal stops the login timeout; left running, its tick would turn the next answer into a timeout.
                Assert.False(Ui.Get<Timer>(login, "timerTimeOut").Enabled);
                login.Close();
            });
            Assert.True(Ui.Said("账户或密码未通过验证"));
            // After the refusal, the auto-login file's first field is expected to read false.
            Assert.Equal("false", UserXml.myParseXml(galveLixSetting.strAutoLoginPath)[0]);
        }

        [Fact]
        public void EmptyNumberOrPasswordIsRefusedBeforeAnyCall()
        {
            Ui.Run(() =>
            {
                Login login = Open("", "123456", false);
                LogIn(login);
                Assert.True(Ui.Said("账户不能为空"));
                Ui.Get<ComboBox>(login, "comboBoxUser").Text = "02088880001";
                Ui.Get<TextBox>(login, "txtBoxPwd").Text = "";
                Ui.Messages.Clear();
                LogIn(login);
                Assert.True(Ui.Said("密码不能为空"));
                Assert.Equal("登录", Ui.Get<Control>(login, "skinBtnLogin").Text);
                login.Close();
            });
        }

        [Fact]
        public void NetworkFailureOffersOfflineMode()
        {
            var settings = albeVel.Properties.Settings.Default;
            string url = settings.albeVel_FaxService_FaxService;
            // The service is pointed at a local port that nothing is expected to answer, so the
            // call fails and offline mode is offered.
            settings["albeVel_FaxService_FaxService"] = "http://127.0.0.1:9/FaxService";
            try
            {
                Ui.Run(() =>
                {
                    Ui.Answer = DialogResult.Yes;
                    Login login = Open("02088880001", "123456", false);
                    LogIn(login);
                    Ui.WaitFor(() => login.IsDisposed || !login.Visible);
                    Assert.Equal(DialogResult.OK, login.LoginResult);
                });
            }
            finally
            {
                settings["albeVel_FaxService_FaxService"] = url;
            }
            Assert.True(Ui.Said("网络连接失败"));
            Assert.True(galveLixSetting.isOffline);
            // The offline flag is global, so it is reset here for the tests that follow.
            galveLixSetting.isOffline = false;
        }

        /// <summary>
        /// Arguments are control-name and value pairs; an odd count would index past the end of the
        /// array.
        /// </summary>
        static void Fill(Form form, params string[] fieldsAndValues)
        {
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                Ui.Get<TextBox>(form, fieldsAndValues[i]).Text = fieldsAndValues[i + 1];
        }

        [Fact]
        public void ApplyingForANumberLogsInWithItAndTurnsTheButtonIntoClearHistory()
        {
            File.Delete(galveLixSetting.strRegisterPath);
            Ui.Run(() =>
            {
                Login login = Open("", "", false);
                Assert.Equal("申请号码", Ui.Get<Control>(login, "skinBtnRegister").Text);
                bool filled = false;
                // The filled flag makes the register form be worked only once. It is submitted
                // with an empty contact, then with mismatched passwords, and finally with valid
                // input.
                Ui.OnForm = form =>
                {
                    FormUserRegister register = form as FormUserRegister;
                    if (register == null || filled) return;
                    filled = true;
                    Fill(register, "txtBoxPwd", "888888", "txtBoxPwdAgain", "888888", "txtBoxName", "赵六", "txtBoxContact", "");
                    Ui.Call(register, "skinBtnRegister_Click", null, null);
                    Fill(register, "txtBoxPwdAgain", "888889", "txtBoxContact", "13900000009");
                    Ui.Call(register, "skinBtnRegister_Click", null, null);
                    Fill(register, "txtBoxPwdAgain", "888888");
                    Ui.Call(register, "skinBtnRegister_Click", null, null);
                };
                Ui.Call(login, "skinBtnRegister_Click", null, null);
                Ui.WaitFor(() => login.IsDisposed || !login.Visible);
                Assert.Equal(DialogResult.OK, login.LoginResult);
            });
            Assert.True(Ui.Said("请填写所有项目"));
            Assert.True(Ui.Said("两次输入的密码不一致"));
            Assert.True(Ui.Said("申请成功"));
            // A successful application is expected to log in as a new number sharing the first
            // account's three-digit prefix, with the chosen password.
            Assert.True(RigisterOnce.CheckRegister());
            Assert.StartsWith("020", WSSetting.strUser);
            Assert.NotEqual("02088880001", WSSetting.strUser);
            Assert.Equal("888888", WSSetting.strPassword);
            Ui.Run(() =>
            {
                Login next = Open("", "", false);
                // Once a registration file exists, the register button's caption is expected to
                // change.
                Assert.Equal("清除记录", Ui.Get<Control>(next, "skinBtnRegister").Text);
                next.Close();
            });
        }

        [Fact]
        public void FindingThePasswordNeedsTheContactGivenAtApplication()
        {
            Ui.Run(() =>
            {
                FormFindPass find = new FormFindPass();
                find.Show();
                // Three submissions in turn: empty fields, a wrong contact that leaves
                // DialogResult at None, and the contact given at application, which closes the
                // form with OK.
                Ui.Call(find, "skinBtnFind_Click", null, null);
                Fill(find, "txtBoxUser", "02088880001", "txtBoxContact", "13800000009");
                Ui.Call(find, "skinBtnFind_Click", null, null);
                Assert.Equal(DialogResult.None, find.DialogResult);
                Fill(find, "txtBoxContact", "13800000001");
                Ui.Call(find, "skinBtnFind_Click", null, null);
                Assert.Equal(DialogResult.OK, find.DialogResult);
                find.Close();
            });
            Assert.True(Ui.Said("不能为空"));
            Assert.True(Ui.Said("找回密码失败"));
            Assert.True(Ui.Said("密码已发送至 13800000001"));
        }
    }
}
