/*
 * Holds static runtime flags and the paths of local data files, all under a data folder beside the
 * executable assembly. The static constructor creates the two fax folders the first time any
 * member of the class is used. Code that writes into them therefore needs no existence check. The
 * data folder itself is created as their parent.
 */
using System;
using System.IO;

namespace albeVel
{
    /// <summary>
    /// 程序的运行状态和本地文件路径，文件都在程序目录下的data文件夹中。
    /// </summary>
    public class galveLixSetting
    {
        public static bool isOffline = false;
        public static bool isAutoLogin = false;
        public static bool isReLogined = false;
        //上次显示的广告内容
        public static string strAdInfo = "";

        /// <summary>
        /// Built from Assembly.Location rather than the working directory, so the paths stay the
        /// same when the program is started from another folder.
        /// </summary>
        public static string strDataPath = Path.Combine(Path.GetDirectoryName(typeof(galveLixSetting).Assembly.Location), "data");
        public static string strAutoLoginPath = Path.Combine(strDataPath, "AutoLogin.xml");
        public static string strUserHistoryPath = Path.Combine(strDataPath, "UserHistory.xml");
        public static string strRegisterPath = Path.Combine(strDataPath, "Register.txt");
        public static string strDictionaryPath = Path.Combine(strDataPath, "Dictionary.xml");
        public static string strFilterPath = Path.Combine(strDataPath, "FilterfromServer.txt");
        public static string strWordTemplate = Path.Combine(strDataPath, "FaxTemplate.doc");
        public static string strExcelTemplate = Path.Combine(strDataPath, "Template.xls");
        public static string strImg = Path.Combine(strDataPath, "logo.png");
        //文件夹，使用时在后面直接加文件名
        public static string strFileFaxPath = Path.Combine(strDataPath, "FaxFile") + Path.DirectorySeparatorChar;
        public static string strFileFaxSendedPath = Path.Combine(strDataPath, "FaxSended") + Path.DirectorySeparatorChar;

        static galveLixSetting()
        {
            Directory.CreateDirectory(strFileFaxPath);
            Directory.CreateDirectory(strFileFaxSendedPath);
        }
    }
}
