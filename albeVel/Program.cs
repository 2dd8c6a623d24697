/*
 * Shows the login dialog modally and starts the main fax window only when its LoginResult is OK,
 * which is read before the dialog is disposed; any other result ends the program.
 */
using System;
using System.Windows.Forms;
using albeVel.User;

namespace albeVel
{
    static class Program
    {
        /// <summary>
        /// 先登录，登录成功后进入主窗口。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Login login = new Login();
            login.ShowDialog();
            DialogResult loginResult = login.LoginResult;
            login.Dispose();
            if (loginResult == DialogResult.OK)
                Application.Run(new FaxMainForm());
        }
    }
}
