/*
 * Starts the whole application and checks the main window: login at start-up, offline mode,
 * re-login and the menu. The start-up test removes the saved login and filter files and runs the
 * program's entry point. Its callback, given each form, fills the login once and remembers the
 * advert and main windows. It closes the main window once the balance, advert and filter file are
 * present, or after thirty seconds. The other tests build the main window in offline mode and
 * reset the shared offline and re-login flags in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using albeVel;
using albeVel.User;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        /// <summary>
        /// Reads the balance label in the main window's status strip.
        /// </summary>
        static string Status(FaxMainForm main)
        {
            return Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusTotal").Text;
        }

        [Fact]
        public void StartLogsInAndOpensTheMainWindowWithBalanceAdvertAndFilterWords()
        {
            // Deleting these first means the filter file checked later must have been written
            // during this run.
            File.Delete(galveLixSetting.strAutoLoginPath);
            File.Delete(galveLixSetting.strFilterPath);
            galveLixSetting.strAdInfo = "";
            galveLixSetting.isReLogined = false;
            // Ensures the login is filled and submitted only the first time a Login form is seen.
            bool loggingIn = false;
            FaxMainForm main = null;
            FormAd ad = null;
            DateTime end = DateTime.Now.AddSeconds(30);
            Ui.Run(() =>
            {
                Ui.OnForm = form =>
                {
                    Login login = form as Login;
                    if (login != null && !loggingIn)
                    {
                        loggingIn = true;
                        Ui.Get<ComboBox>(login, "comboBoxUser").Text = "02088880001";
                        Ui.Get<TextBox>(login, "txtBoxPwd").Text = "123456";
                        Ui.Call(login, "skinBtnLogin_Click", null, null);
                    }
                    if (form is FormAd) ad = (FormAd)form;
                    if (form is FaxMainForm) main = (FaxMainForm)form;
                    // Closes the main window once all three results are in or the deadline has
                    // passed, whichever comes first; without the deadline, a start-up that never
                    // completed would block the test.
                    if (main != null && ((ad != null && File.Exists(galveLixSetting.strFilterPath) && Status(main).EndsWith("元")) || DateTime.Now > end))
                        main.Close();
                };
                // Program.Main is not public, so it is found and invoked by reflection with no
                // arguments.
                typeof(WSSetting).Assembly.GetType("albeVel.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            });
            Assert.NotNull(main);
            Assert.Equal("传真通 - 02088880001", main.Text);
            Assert.Equal("账户余额：" + WSSetting.strTotal + "元", Status(main));
            // The balance string has exactly two decimals, as in 12.30.
            Assert.Matches(@"^\d+\.\d\d$", WSSetting.strTotal);
            Assert.NotNull(ad);
            Assert.Contains("新春特惠", Ui.Get<TextBox>(ad, "textBox1").Text);
            // The file may start with a byte order mark, which is trimmed before comparing.
            Assert.Equal("发票|代开|赌博", File.ReadAllText(galveLixSetting.strFilterPath).Trim().TrimStart('\uFEFF'));
        }

        [Fact]
        public void OfflineModeMakesNoServiceCalls()
        {
            // Offline mode is switched on before the window is built and switched off in finally,
            // so later tests go online.
            galveLixSetting.isOffline = true;
            WSSetting.strUser = "02088880001";
            WSSetting.strTotal = "";
            try
            {
                Ui.Run(() =>
                {
                    FaxMainForm main = new FaxMainForm();
                    main.Show();
                    // About half a second of message pumping (25 × 20 ms) gives any start-up work
                    // time to change the status.
                    for (int i = 0; i < 25; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    Assert.Equal("脱机模式", Status(main));
                    main.Close();
                });
            }
            finally
            {
                galveLixSetting.isOffline = false;
            }
            // The balance stays empty, showing that none was fetched.
            Assert.Equal("", WSSetting.strTotal);
        }

        [Fact]
        public void ReLoginShowsLoginAgainAndEndsWhenItIsCancelled()
        {
            galveLixSetting.isReLogined = false;
            galveLixSetting.isOffline = true;
            WSSetting.strUser = "02088880001";
            try
            {
                Ui.Run(() =>
                {
                    FaxMainForm main = new FaxMainForm();
                    main.Show();
                    // Any Login form shown during re-login is cancelled.
                    Ui.OnForm = form =>
                    {
                        if (form is Login) Ui.Call(form, "skinBtnCancel_Click", null, null);
                    };
                    Ui.Call(main, "menuReLogin_Click", null, null);
                    // Cancelling the login leaves the main window disposed.
                    Assert.True(main.IsDisposed);
                });
            }
            finally
            {
                galveLixSetting.isOffline = false;
            }
            Assert.True(galveLixSetting.isReLogined);
            // Reset so the flag does not carry over into other tests.
            galveLixSetting.isReLogined = false;
        }

        [Fact]
        public void EveryMenuEntryOpensItsScreenOwnedByTheMainWindow()
        {
            galveLixSetting.isOffline = true;
            WSSetting.strUser = "02088880001";
            List<string> opened = new List<string>();
            try
            {
                Ui.Run(() =>
                {
                    FaxMainForm main = new FaxMainForm();
                    main.Show();
                    Ui.OnForm = form =>
                    {
                        // Every form other than the main window is recorded as its type, its title
                        // and whether the main window owns it, then closed.
                        if (form == main) return;
                        opened.Add(form.GetType().Name + " " + form.Text + (form.Owner == main ? " owned" : ""));
                        form.Close();
                    };
                    Ui.Call(main, "menuSendFax_Click", null, null);
                    Ui.Call(main, "menuSendMessage_Click", null, null);
                    Ui.Call(main, "menuFaxModel_Click", null, null);
                    // Each account menu item is passed as the sender to the one shared handler.
                    // The expected list shows a different statement title for each item, in
                    // drop-down order.
                    foreach (ToolStripItem item in Ui.Get<ToolStripMenuItem>(main, "menuAccount").DropDownItems)
                        Ui.Call(main, "menuAccountDetail_Click", item, null);
                    main.Close();
                });
            }
            finally
            {
                galveLixSetting.isOffline = false;
            }
            Assert.Equal(new[] {
                "FormSendFax 新建传真 owned", "FormSendMessage 发送短信 owned", "FormFaxModel 传真模版 owned",
                "FormAccountDetail 传真清单 owned", "FormAccountDetail 短信清单 owned", "FormAccountDetail 充值记录清单 owned",
                "FormAccountDetail 月租扣费清单 owned", "FormAccountDetail 账户余额清单 owned", "FormAccountDetail 消费合计清单 owned" }, opened);
        }
    }
}
