/*
 * Stores mail account settings in an XML file, one Email element per account, with seven children
 * that are read and written strictly by position and a password child kept protected for the
 * current Windows user. The readers ParseUserInfo and ParseAllInfo load the whole file into a
 * jagged array of seven strings per entry, with passwords already unprotected. The writers reload
 * the file, change it and save it at once, so no document state is kept between calls. Entries are
 * addressed either by a real index over all entries or by a relative index that counts only one
 * User's entries, and LocationRealIndexWithUser converts relative to real before the one-based
 * XPath lookup.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace albeVel.UserManage
{
/// <summary>
/// Summary description for UserSetting.
/// </summary>
/// 文件格式
/*
	<?xml version="1.0" ?> 
	<EmailSetting>
	  <Email>
		 <isDefault>true</isDefault>
		 <User>fdfdf</User>
		 <POP3>gfgfgf</POP3>
		 <SMTP>gfgfg</SMTP>
		 <UserName>gfgfg</UserName>
		 <UserPassword>bfdfds</UserPassword>
		 <isReserveOnServer>false</isReserveOnServer>
	  </Email>
	</EmailSetting>
	*/
internal class UserSetting
{
    /// <summary>
    /// Element names in the order the index constants expect; myAppendXml writes children in this
    /// order, and every reader depends on it because children are read by position, not by name.
    /// </summary>
    protected static string[] strNodeName = new string[]{"isDefault","User","POP3","SMTP",
															"UserName","UserPassword","isReserveOnServer"};
    /// <summary>
    /// Number of values per entry; Modify and Append return false for arrays of any other length.
    /// </summary>
    protected const int cEmailNodes = 7;
    protected const int cIsDefaultIndex = 0;
    protected const int cUserIndex = 1;
    protected const int cPOP3Index = 2;
    protected const int cSMTPIndex = 3;
    protected const int cUserNameIndex = 4;
    protected const int cUserPwdIndex = 5;
    protected const int cReserveOnServer = 6;

    /// <summary>
    /// These expose the count and positions so other classes can index the arrays returned by the
    /// parse methods.
    /// </summary>
    public static int indexNodes{ get{return cEmailNodes;} }
    public static int indexDefault{ get{return cIsDefaultIndex;} }
    public static int indexUser{ get{return cUserIndex;} }
    public static int indexPOP3{ get{return cPOP3Index;} }
    public static int indexSMTP{ get{return cSMTPIndex;} }
    public static int indexUserName{ get{return cUserNameIndex;} }
    public static int indexcUserPwd{ get{return cUserPwdIndex;} }
    public static int indexReserveOnServer{ get{return cReserveOnServer;} }
    //解析XML
    public static string[][] ParseUserInfo(string strPath,string strUser)
    {
        // A missing file is replaced by an empty EmailSetting root, so a first call yields an
        // empty array rather than null.
        if( !File.Exists(strPath) )
        {
            myMakeXml(strPath);
        }

        string[][] strArray	= null;
        try
        {
            Queue headers = new Queue();
            XmlDocument docXml = new XmlDocument();
            // With no resolver, loading fetches no external DTDs or entities referenced by the
            // file.
            docXml.XmlResolver = null;
            docXml.Load(strPath);
            XmlNodeList docEmails = docXml.SelectNodes("/EmailSetting/Email");
            string[] strHeader = null;
            for( int i = 0; i < docEmails.Count; i++ )
            {
                // The account is matched on the second child by position, with exact,
                // case-sensitive text; an entry with fewer children makes this fail, and the catch
                // turns that into null.
                if( docEmails[i].ChildNodes[cUserIndex].InnerText == strUser )
                {
                    strHeader = new string[cEmailNodes];
                    // More than seven children overrun strHeader and the whole call returns null;
                    // fewer leave the trailing slots null.
                    for( int j = 0; j < docEmails[i].ChildNodes.Count; j++ )
                        strHeader[j] = j == cUserPwdIndex ? UnprotectPwd(docEmails[i].ChildNodes[j].InnerText) : docEmails[i].ChildNodes[j].InnerText;

                    // The queue keeps file order, so result rows follow the order of the user's
                    // entries, which is what relative indexes count.
                    headers.Enqueue(strHeader);
                }
            }
            int count = headers.Count;
            strArray = new string[count][];
            //将headers的每一个结点付给strArray
            for( int i = 0; i < count; i++ )
            {
                strArray[i] = (string[])headers.Dequeue();
            }
            docXml	= null;
        }
        catch
        {
            // Any load, parse or shape error is reported only as null, so callers must check
            // before calling GetLength.
            return null;
        }
        return strArray;
    }

    //解析
    public static string[][] ParseAllInfo(string strPath)
    {

        if( !File.Exists(strPath) )
        {
            myMakeXml(strPath);
        }
        string[][] strArray	= null;
        try
        {
            Queue headers = new Queue();
            XmlDocument docXml = new XmlDocument();
            docXml.XmlResolver = null;
            docXml.Load(strPath);
            XmlNodeList docEmails = docXml.SelectNodes("/EmailSetting/Email");
            string[] strHeader = null;
            for( int i = 0; i < docEmails.Count; i++ )
            {
                // Same per-entry copy as ParseUserInfo but with no user filter, so the row number
                // here is the real index.
                strHeader = new string[cEmailNodes];
                for( int j = 0; j < docEmails[i].ChildNodes.Count; j++ )
                    strHeader[j] = j == cUserPwdIndex ? UnprotectPwd(docEmails[i].ChildNodes[j].InnerText) : docEmails[i].ChildNodes[j].InnerText;

                headers.Enqueue(strHeader);
            }
            int count = headers.Count;
            strArray = new string[count][];
            //将headers的每一个结点付给strArray
            for( int i = 0; i < count; i++ )
            {
                strArray[i] = (string[])headers.Dequeue();
            }
            docXml	= null;
        }
        catch
        {
            return null;
        }
        return strArray;
    }

    /// <summary>
    /// Searches an array from ParseAllInfo, not the file, and returns the real index of the first
    /// entry that is both flagged with the exact text "true" and owned by strUser, or -1.
    /// </summary>
    public static int LocationRealIndexByAllInfo(string[][] strInfo,string strUser)
    {
        for( int i = 0; i < strInfo.GetLength(0); i++ )
        {
            if( strInfo[i][cIsDefaultIndex] == "true" && strInfo[i][cUserIndex] == strUser )
                return i;
        }
        return -1;
    }
    /// <summary>
    /// Does not create a missing file, so a missing or unreadable file gives -1, which callers
    /// treat as failure.
    /// </summary>
    public static int NumItemsAll(string strPath)
    {
        int itemsCount = -1;
        try
        {
            XmlDocument docXml = new XmlDocument();
            docXml.XmlResolver = null;
            docXml.Load(strPath);
            XmlNodeList nl = docXml.SelectNodes("/EmailSetting/Email");
            itemsCount = nl.Count;

            docXml = null;

        }
        catch
        {
            itemsCount = -1;
            return itemsCount;
        }
        return itemsCount;
    }

    /// <summary>
    /// indexRelative counts only entries whose User equals strEmailInfo[cUserIndex]. For example,
    /// with users a, b, a, b, user b and relative index 1 map to real index 3 and then to XPath
    /// Email[4]. All seven children are overwritten in place.
    /// </summary>
    public static bool ModifyWithRelativIndex(string strPath,string[] strEmailInfo,int indexRelative)
    {
        int indexReal = LocationRealIndexWithUser(strPath,strEmailInfo[cUserIndex],indexRelative);
        if(indexReal == -1)
            return false;

        if( !File.Exists(strPath) )
        {
            myMakeXml(strPath);
        }
        if(strEmailInfo.Length != cEmailNodes)
            return false;
        // XPath positions start at 1, real indexes at 0.
        indexReal++;
        try
        {
            XmlDocument docXml = new XmlDocument();
            docXml.XmlResolver = null;
            docXml.Load(strPath);  
            // If no such entry exists the node is null, the loop throws, and the call returns
            // false without saving.
            XmlNode headerEmail=docXml.SelectSingleNode("/EmailSetting/Email["+indexReal+"]");
            for(int i=0;i<strEmailInfo.Length; i++)
            {
                headerEmail.ChildNodes[i].InnerText = i == cUserPwdIndex ? ProtectPwd(strEmailInfo[i]) : strEmailInfo[i];
            }
            docXml.Save(strPath);
            headerEmail = null;
            docXml = null;
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// indexReal counts all entries from 0, as in ParseAllInfo, and is checked against NumItemsAll
    /// before the file is reloaded.
    /// </summary>
    public static bool DeleteWithRealIndex(string strPath,int indexReal)
    {
        int count = NumItemsAll(strPath);
        if( count == -1 || count == 0 || indexReal < 0 || indexReal > count-1 )
        {
            return false;
        }
        indexReal++;
        try
        {
            XmlDocument docXml = new XmlDocument();
            docXml.XmlResolver = null;
            docXml.Load(strPath);
            XmlNode nl = docXml.DocumentElement;
            if( indexReal <= 0 || indexReal > nl.ChildNodes.Count )
                return false;
            XmlNode oldNode = docXml.SelectSingleNode("/EmailSetting/Email["+indexReal+"]");
            // Only the chosen Email element is removed, and the real indexes of later entries each
            // drop by one.
            nl.RemoveChild(oldNode);

            docXml.Save(strPath);

            docXml = null;
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Flags one of strUser's entries, chosen by relative index, as default and clears the user's
    /// first existing default. Other users' defaults are left alone.
    /// </summary>
    public static bool mySetDefautXml(string strPath,string strUser,int indexRelativ)
    {

        int indexReal = LocationRealIndexWithUser(strPath,strUser,indexRelativ);
        int iCount = NumItemsAll(strPath);
        if( iCount == -1 || indexReal < 0 || indexReal >= iCount )
            return false;
        if( iCount == 0 )   return false;

        bool result = false;
        //获得所有的信息
        string[][] strAllInfo = ParseAllInfo(strPath);
        // This is the real index of the old default, used to edit the matching row of strAllInfo.
        int indexAllDefault = LocationRealIndexByAllInfo(strAllInfo,strUser);
        if( indexAllDefault == -1 )//没有缺省的
        {
            //设置所选的为缺省
            strAllInfo[indexReal][cIsDefaultIndex] = "true";
            // strAllInfo holds unprotected passwords from ParseAllInfo, and ModifyWithRelativIndex
            // protects them again, so a password that was stored as plain text is written back
            // protected.
            if( ModifyWithRelativIndex(strPath,strAllInfo[indexReal],indexRelativ) )
                result = true;
            else
                result = false;
        }
        else
        {   //原来的缺省去掉
            // The old default is cleared and saved first; each ModifyWithRelativIndex reloads the
            // file, so the new flag is written afterwards and survives. Both saves must succeed.
            strAllInfo[indexAllDefault][cIsDefaultIndex] = "false";
	        // ModifyWithRelativIndex needs a relative index, so the old default's position is
	        // taken from the user-only list, whose order matches this user's rows in strAllInfo.
	        int indexRelativeOldDefault = LocationRelativIndexDefault(strPath,strUser);
            result = ModifyWithRelativIndex(strPath,strAllInfo[indexAllDefault],indexRelativeOldDefault);
            //将信息赋值
            int indexRealNew = LocationRealIndexWithUser(strPath,strUser,indexRelativ);
            strAllInfo[indexRealNew][cIsDefaultIndex] = "true";
            // The call comes before &&, so the second write runs even when the first one failed.
            result = ModifyWithRelativIndex(strPath,strAllInfo[indexRealNew],indexRelativ) && result;
        }
        return result;
    }
    /// <summary>
    /// The file must already exist; a failed Load returns false and nothing is created.
    /// </summary>
    public static bool myAppendXml(string strPath,string[] strAppend)
    {
        if(strAppend.Length != cEmailNodes)
            return false;
        XmlDocument docXml = new XmlDocument();
        docXml.XmlResolver = null;
        XmlElement[] headerEmail = new XmlElement[cEmailNodes];
        try
        {
            docXml.Load(strPath);
            XmlNode nl = docXml.DocumentElement;
            XmlElement headerEmailNew = docXml.CreateElement("Email");
            for(int i=0;i<strNodeName.Length;i++)
            {
                headerEmail[i] = docXml.CreateElement(strNodeName[i]);
                // Children are created with the names from strNodeName, so the readers' positional
                // access lines up.
                headerEmail[i].InnerText = i == cUserPwdIndex ? ProtectPwd(strAppend[i]) : strAppend[i];
                headerEmailNew.AppendChild(headerEmail[i]);
            }
            nl.AppendChild(headerEmailNew);
            docXml.Save(strPath);
        }
        catch
        {
            return false;
        }
        return true;
    }

    //创建XML文件
    public static bool myMakeXml(string strPath)
    {
        if( strPath == null || strPath == "" )
            return false;
        // The declaration names gb2312, and Save writes using the encoding named in the
        // declaration.
        string strXml = @"<?xml version='1.0' encoding='gb2312'?><EmailSetting></EmailSetting>";
        try
        {
            XmlDocument docXml = new XmlDocument();
            docXml.LoadXml(strXml);
            // Any existing file at this path is overwritten with an empty root, so every stored
            // entry is lost.
            docXml.Save(strPath);
            docXml = null;
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Walks all entries from indexRelative+1, counting down once for each entry of strUser, and
    /// returns the entry where the count reaches 0. Relative index 0 gives the user's first entry,
    /// and an index past the user's last entry gives -1.
    /// </summary>
    public static int LocationRealIndexWithUser(string strPath,string strUser,int indexRelative)
    {
        string[][] strAllEmail = ParseAllInfo(strPath);
        if( indexRelative > strAllEmail.GetLength(0) || indexRelative < 0 )
            return -1;

        int indexTemp = indexRelative+1;
        for( int i = 0; i < strAllEmail.GetLength(0); i++ )
        {
            if( strAllEmail[i][cUserIndex] == strUser )
                indexTemp--;
            if( indexTemp == 0 )
                return i;
        }
        return -1;
    }

    /// <summary>
    /// The mail password is stored protected for the current Windows user (DPAPI), as base64.
    /// </summary>
    private static string ProtectPwd(string strPwd)
    {
        // CurrentUser scope with no extra entropy means only the same Windows account can read the
        // value back. A null password is stored as a protected empty string.
        return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(strPwd ?? ""), null, DataProtectionScope.CurrentUser));
    }

    /// <summary>
    /// Text that does not unprotect, as in a file written before passwords were protected, is
    /// returned as it stands.
    /// </summary>
    private static string UnprotectPwd(string strPwd)
    {
        try
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(strPwd), null, DataProtectionScope.CurrentUser));
        }
        catch
        {
            // Bad base64 and failed unprotection both land here, so a file read under another
            // account yields the stored base64 text as the password.
            return strPwd;
        }
    }

    /// <summary>
    /// Returns the default's position within strUser's own entries, which is a relative index,
    /// unlike LocationRealIndexByAllInfo, or -1.
    /// </summary>
    public static int LocationRelativIndexDefault(string strPath,string strUser)
    {
        string[][] strAllEmail = ParseUserInfo(strPath,strUser);
        for( int i = 0; i < strAllEmail.GetLength(0); i++ )
        {
            if( strAllEmail[i][cIsDefaultIndex] == "true" &&
                strAllEmail[i][cUserIndex] == strUser )//为缺省，并且是该账户
                return i;
        }
        return -1;
    }
}
}
