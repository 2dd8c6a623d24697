/*
 * Keeps one user record in an XML file whose User root has three children in fixed order: an
 * auto-login flag, a user name and a password. A default file is created when the path is missing.
 * Parsing returns the three texts as an array and modifying writes them back, with the third
 * stored as Base64 of default-code-page bytes.
 */
using System;
using System.Xml;
using System.IO;

namespace albeVel.User
{
	/// <summary>
	/// UserXml 的摘要说明。
	/// </summary>
	class UserXml
	{
		//解析
		public static string[] myParseXml(string strPath)
		{
			if(!File.Exists(strPath))
			{
				myMakeXml(strPath);
			}
			string[] strUserInfo = new string[3];
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNodeList myRootNode=myDoc.SelectNodes("/User");
				// Children are read by position; more than three throws and returns null, and
				// fewer leave trailing entries null.
				for(int i=0;i<myRootNode[0].ChildNodes.Count;i++)
				{
					if(i == 2)
					{
						// Invalid Base64 throws outside the inner try, so the whole parse returns
						// null.
						byte[] tmp1 = Convert.FromBase64String(myRootNode[0].ChildNodes[i].InnerText);  
						try {strUserInfo[i] = System.Text.Encoding.Default.GetString(tmp1);}
						catch{strUserInfo[i] = "";}
					}
					else strUserInfo[i]=myRootNode[0].ChildNodes[i].InnerText;
				}
				myDoc=null;
			}
			catch
			{
				return null;
			}
			return strUserInfo;
		}
		//修改
		public static bool myModifyXml(string strPath, string[] strUserInfo)
		{
			if(!File.Exists(strPath))
			{
				myMakeXml(strPath);
			}
			// Exactly three values, in the same order as the file's children.
			if(strUserInfo.Length != 3) return false;
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNode myRootNode=myDoc.SelectSingleNode("/User");
				for(int i=0;i<strUserInfo.Length;i++)
				{
					if(i == 2)
					{
						// Inverse of the decoding in myParseXml: default-code-page bytes, then
						// Base64.
						byte[] tmp1 = System.Text.Encoding.Default.GetBytes(strUserInfo[i]);
						try {myRootNode.ChildNodes[i].InnerText = Convert.ToBase64String(tmp1);}
						catch{myRootNode.ChildNodes[i].InnerText = "";}
					}
					else myRootNode.ChildNodes[i].InnerText = strUserInfo[i];
				}
				myDoc.Save(strPath);
				myRootNode = null;
				myDoc=null;
			}
			catch
			{
				return false;
			}
			return true;
		}
		//生成xml
		public static bool myMakeXml(string strPath)
		{
			//判断传入的字符串是否为空
			if(strPath == null || strPath == "") return false;
			//构建一个文本串
			string str="<?xml version='1.0' encoding='gb2312'?>"
						+"<User>"
						+"<isAutoLogin>false</isAutoLogin>"
						+"<UserName></UserName>"
						+"<UserPassword></UserPassword>"
					+"</User>";
			// Overwrites any existing file; Save writes using the encoding named in the template's
			// declaration.
			try
			{
				XmlDocument myDoc=new XmlDocument();
				//通过LoadXml方法来创建文本
				myDoc.LoadXml(str);
				myDoc.Save(strPath);
				myDoc=null;
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
