/*
 * Holds process-wide static values: the agent name and HTTP credentials sent with each fax service
 * call, and the details of the logged-in user. intCode derives the login method from the current
 * number.
 */
using System;

namespace albeVel
{
    /// <summary>
    /// 访问传真服务所用的账户，以及当前登录用户的信息。
    /// </summary>
    public class WSSetting
    {
        //服务代理账户
        public static string strWSAgent = "albeVel";
        public static string strWSUser = "faxclient";
        public static string strWSPassword = "fc2026";
        //邮件登录密码为登录密码加此后缀
        public static string passwordSuffix = "#fax";

        //当前登录用户
        public static string strUser = "";
        public static string strPassword = "";
        public static string strIP = "";
        public static string strRegDate = "";
        public static string strDueDate = "";
        public static string strTotal = "";

        //分机号(含"-")为20，否则为10
        public static int intCode
        {
            // For example, "123-4" gives 20 and "1234" gives 10.
            get { return strUser.Contains("-") ? 20 : 10; }
        }
    }
}
