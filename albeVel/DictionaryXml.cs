/*
 * Reads and writes an XML address book whose root holds 条目 elements, each with ten children: nine
 * entry fields followed by the owning user. Appends put WSSetting.strUser into the tenth child.
 * Parsing keeps only entries whose tenth child matches that user, so each user sees just their own
 * rows in a shared file. Every method catches exceptions and reports failure as false, -1 or null.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;

namespace albeVel
{
	/// <summary>
	/// 通讯录文件 /通讯录/条目 的读写。每个条目依次为九个字段：
	/// 姓名,公司名称,地址,职务,传真号码,联系电话,电子邮件,关系,备注，其后是所属用户的号码。
	/// </summary>
	class DictionaryXml
	{
		/// <summary>
		/// This order is the on-disk child order. myParseXml reads children by position, not by
		/// name, so reordering these names misreads existing files.
		/// </summary>
		protected static string[] strNodeName = new string[]{"姓名","公司名称","地址","职务",
			"传真号码","联系电话","电子邮件","关系","备注","用户"};
		protected const int cNodes = 9;
		protected const int cUserIndex = 9;
		public static int nNodes{ get{ return cNodes;} }
		public static int nUserIndex{ get{ return cUserIndex;} }

		//生成空的通讯录
		public static bool myMakeXml(string strPath)
		{
			if(strPath == null || strPath == "") return false;
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.LoadXml("<?xml version='1.0' encoding='gb2312'?><通讯录></通讯录>");
				myDoc.Save(strPath);
			}
			catch
			{
				return false;
			}
			return true;
		}

		//条目数，失败为-1
		public static int myNumItemsXml(string strPath)
		{
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				return myDoc.SelectNodes("/通讯录/条目").Count;
			}
			catch
			{
				return -1;
			}
		}

		//为当前用户追加一个条目
		public static bool myAppendXml(string strPath, string[] strAppend)
		{
			if(strAppend == null || strAppend.Length != cNodes)
				return false;
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlElement xItem = myDoc.CreateElement("条目");
				for(int i = 0; i < strNodeName.Length; i++)
				{
					XmlElement xField = myDoc.CreateElement(strNodeName[i]);
					// Child 9 always gets the current user. The other fields are trimmed, and null
					// becomes an empty element.
					xField.InnerText = (i == cUserIndex) ? WSSetting.strUser : (strAppend[i] == null ? "" : strAppend[i].Trim());
					xItem.AppendChild(xField);
				}
				myDoc.DocumentElement.AppendChild(xItem);
				myDoc.Save(strPath);
			}
			catch
			{
				return false;
			}
			return true;
		}

		//当前用户的所有条目（每个为九个字段），文件不存在时生成空通讯录；失败为null
		public static string[][] myParseXml(string strPath)
		{
			if(!File.Exists(strPath))
				myMakeXml(strPath);
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNodeList xItems = myDoc.SelectNodes("/通讯录/条目");
				Queue qItems = new Queue();
				for(int i = 0; i < xItems.Count; i++)
				{
					// Children are read by index, so an entry with fewer than ten children throws
					// here and the whole parse returns null.
					if(xItems[i].ChildNodes[cUserIndex].InnerText.Trim() != WSSetting.strUser)
						continue;
					string[] strItem = new string[cNodes];
					for(int j = 0; j < cNodes; j++)
						strItem[j] = xItems[i].ChildNodes[j].InnerText;
					qItems.Enqueue(strItem);
				}
				string[][] strItems = new string[qItems.Count][];
				for(int i = 0; i < strItems.Length; i++)
					strItems[i] = (string[])qItems.Dequeue();
				return strItems;
			}
			catch
			{
				return null;
			}
		}
	}
}
