/*
 * Keeps a list of user names in an XML file whose root UserHistory element holds one User element
 * per name, in insertion order. Each method loads the file fresh and returns a sentinel instead of
 * throwing: false, null or -1. Parsing and matching create an empty file when none exists, and
 * appending refuses duplicates.
 */
using System.Xml;
using System.IO;

namespace albeVel.User
{
    class UserHistory
    {
        /// <summary>
        /// XmlDocument.Save writes the file in the gb2312 encoding named in this declaration.
        /// </summary>
        protected static string strInit =
                   "<?xml version='1.0' encoding='gb2312'?>" +
                   "<UserHistory>" +
                   "</UserHistory>";
        protected static string strNodeName="User";

        /// <summary>
        /// Overwrites any existing file, discarding all entries.
        /// </summary>
        public static bool UserHistoryReset(string strPath)
        {
            if (strPath == null || strPath == "") return false;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(strInit);
                xDoc.Save(strPath);
                xDoc = null;
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static string[] ParseUserHistory(string strPath)
        {
            // Creating the missing file lets the count below return 0, so an absent history yields
            // an empty array rather than null.
            if (!File.Exists(strPath))
            {
                UserHistoryReset(strPath);
            }
            int nUserHistory = NumberUserHistory(strPath);
            if (nUserHistory == -1) return null;
            // The array is sized from a separate load in NumberUserHistory, and the file is then
            // loaded again to fill it.
            string[] strUserArray = new string[nUserHistory];
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strPath);
                XmlNodeList xNodeList = xDoc.SelectNodes("/UserHistory/User");
                for (int i = 0; i < xNodeList.Count; i++)
                {
                    strUserArray[i] = xNodeList[i].InnerText;
                }
                xDoc = null;
            }
            catch
            {
                return null;
            }
            return strUserArray;
        }

        public static int NumberUserHistory(string strPath)
        {
            if (!File.Exists(strPath))
            {
                // -1 separates a missing or unreadable file from an empty history, which returns
                // 0.
                return -1;
            }
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strPath);
                XmlNodeList xNodeList = xDoc.SelectNodes("/UserHistory/User");
                    return xNodeList.Count;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the zero-based position of the name, or -1 when it is absent, the file is
        /// missing or it fails to load. Callers cannot tell these cases apart.
        /// </summary>
        public static int MatchUserHistory(string strPath, string strUser)
        {
            if (!File.Exists(strPath))
            {
                UserHistoryReset(strPath);
                return -1;
            }

            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strPath);
                XmlNodeList xNodeList = xDoc.SelectNodes("/UserHistory/User");
                for (int i = 0; i < xNodeList.Count; i++)
                {
                    // Exact, case-sensitive comparison against the whole text of each element.
                    if (strUser == xNodeList[i].InnerText) return i;
                }
                xDoc = null;
            }
            catch
            {
                return -1;
            }
            return -1;

        }

        public static bool AppendUserHistory(string strPath, string strUser) 
        {
            if (strUser == null  || strUser == "" || strPath == null || strPath == "") return false;
            // An existing name returns true without writing. This call also creates an empty file
            // when none exists, so the Load below finds a valid document.
            if (MatchUserHistory(strPath,strUser) != -1 ) return true;
            try
            {
                
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(strPath);
                XmlNode xRoot = xDoc.DocumentElement;
                XmlElement xNew = xDoc.CreateElement(strNodeName);
                xNew.InnerText = strUser;
                // The new element goes last, so it gets the highest index in ParseUserHistory and
                // MatchUserHistory.
                xRoot.AppendChild(xNew);
                xDoc.Save(strPath);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
