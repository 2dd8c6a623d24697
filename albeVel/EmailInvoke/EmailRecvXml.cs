/*
 * Reads and edits an XML inbox file whose root holds account elements, each identified by an
 * "Email" attribute and holding item elements whose eight child fields follow a fixed order. Every
 * method takes the file path, loads a fresh XmlDocument, and the methods that change anything save
 * the whole file back, so no document state is kept between calls. Accounts are found by their
 * position among the root's children through SearchEmailIndex, which loads the file again on its
 * own, and item methods then index ChildNodes by that position. Failures are turned into -1, null
 * or false by catch-all blocks.
 */
using System;
using System.Xml;

namespace albeVel.EmailInvoke
{
	/// <summary>
	/// EmailRecvXml 的摘要说明。
	/// </summary>
	class EmailRecvXml
	{

		#region 各属性用其成员在数组的下标标识

		/// <summary>
		/// Number of fields per item; the constants below are positions 0 to 7, matching both
		/// strItemNodes and the child order inside each item element.
		/// </summary>
		protected const int cItemNodes = 8;
		protected const int cSend = 0;
		protected const int cSub = 1;
		protected const int cDate = 2;
		protected const int cSize = 3;
		protected const int cRecv = 4;
		protected const int cAtt = 5;
		protected const int cRead = 6;
		protected const int cName = 7;
		#endregion

		/// <summary>
		/// Child element names in field order; AppendItem creates children in this order and every
		/// reader indexes fields by position, so this order must agree with the constants above.
		/// </summary>
		protected static string[] strItemNodes = new string[]{"发件人", "主题", "日期", "邮件大小", "收件人", "附件", "阅读", "文件名"};
		protected static string strItem = "条目";
		public static string strSecondLevel = "/收件箱/账户/条目";
		public static string strFirstLevel = "/收件箱/账户";

		/// <summary>
		/// Read-only public copies of the constants, so callers can index the rows returned by
		/// ParseItemInfo.
		/// </summary>
		public static int nItemNodes{ get{ return cItemNodes;} }
		public static int nSend { get{ return cSend;} }
		public static int nSub { get{ return cSub;} }
		public static int nDate { get{ return cDate;} }
		public static int nSize { get{ return cSize;} }
		public static int nRecv { get{ return cRecv;} }
		public static int nAtt { get{ return cAtt;} }
		public static int nRead { get{ return cRead;} }
		public static int nName { get{ return cName;} }

		//获得( 条目)个数，返回int类型数值int类型
		public static int NumItems(string strPath, string strEmail)
		{
			// Stays -1 when the file cannot be loaded or the account is absent; otherwise it
			// becomes the count of every child node of the account element.
			int nNumItems = -1;
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				// The position comes from a separate load of the same path and is only valid while
				// the file is unchanged between the two loads.
				int nEmailIndex = SearchEmailIndex(strPath, strEmail);
				if(nEmailIndex == -1) return -1;
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				XmlNodeList myEmailNodes = myEmailRootNode.ChildNodes[nEmailIndex].ChildNodes;
				nNumItems = myEmailNodes.Count;
				myDoc=null;} 
			catch {nNumItems = -1;}

			return nNumItems;
		}

		//获取该邮箱账户下应有的所有条目信息
		public static string[][] ParseItemInfo(string strPath, string strEmail)
		{
			string[][] Item = null;
			int Num = 0;
			// Each row is allocated with eight slots whatever the item holds: an item with six
			// children leaves slots 6 and 7 null, and one with more than eight throws, which the
			// catch turns into null. An account with no items yields an empty array.
			if((Num = NumItems(strPath, strEmail)) == -1)return null;//无该邮箱
			int nEmailIndex = SearchEmailIndex(strPath, strEmail);
			if(nEmailIndex == -1)return null;
			Item = new string[Num][];
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				XmlNodeList myEmailNodes = myEmailRootNode.ChildNodes[nEmailIndex].ChildNodes;
				for(int j=0;j<myEmailNodes.Count;j++)
				{
					Item[j] = new string[nItemNodes];
					for( int k=0;k<myEmailNodes[j].ChildNodes.Count;k++)
					{
						Item[j][k] = myEmailNodes[j].ChildNodes[k].InnerText;		
					}
				}
			}
			catch{return null;}
			return Item;
		}


		//往某个邮箱里追加一个元素(条目）
		public static bool AppendItem(string strPath, string strEmail, string[] strAppend)
		{
			// Exactly eight values are required, in the order of the constants; value i becomes an
			// element named strItemNodes[i].
			if(strAppend.Length != nItemNodes) return false;
			XmlDocument myDoc=new XmlDocument();
			XmlElement[] myItemNodes=new XmlElement[nItemNodes];
			try
			{
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;

				XmlElement myNewItemElement;
				
				myNewItemElement = myDoc.CreateElement(strItem);

				for(int i=0;i<strAppend.Length;i++)
				{
					myItemNodes[i] = myDoc.CreateElement(strItemNodes[i]);
					myItemNodes[i].InnerText = strAppend[i];
					myNewItemElement.AppendChild(myItemNodes[i]);
				}
				
				// A missing account returns false before Save, so the file is left untouched.
				int nEmailIndex = SearchEmailIndex(strPath, strEmail);
				if(nEmailIndex == -1) return false;
				myEmailRootNode.ChildNodes[nEmailIndex].AppendChild(myNewItemElement);
				myDoc.Save(strPath);
			}
			catch {return false;}
			return true;
		}

		//往某个邮箱里追加一个元素(条目），指定EmailIndex
		public static bool AppendItemAccordIndex(string strPath, int nEmailIndex, string[] strAppend)
		{
			// Same as AppendItem, but the caller supplies the account position, for example from
			// SearchEmailIndex; a position past the last account throws and yields false.
			if(strAppend.Length != nItemNodes) return false;
			XmlDocument myDoc=new XmlDocument();
			XmlElement[] myItemNodes=new XmlElement[nItemNodes];
			try
			{
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;

				XmlElement myNewItemElement;
				
				myNewItemElement = myDoc.CreateElement(strItem);

				for(int i=0;i<strAppend.Length;i++)
				{
					myItemNodes[i] = myDoc.CreateElement(strItemNodes[i]);
					myItemNodes[i].InnerText = strAppend[i];
					myNewItemElement.AppendChild(myItemNodes[i]);
				}
				
				if(nEmailIndex == -1) return false;
				myEmailRootNode.ChildNodes[nEmailIndex].AppendChild(myNewItemElement);
				myDoc.Save(strPath);
			}
			catch {return false;}
			return true;
		}

		//按索引从某个邮箱中删除某个条目
		public static bool DeleteWithIndex(string strPath, string strEmail, int indexDel)
		{
			int nNumItems = NumItems(strPath, strEmail);
			// Valid indexes are 0 to nNumItems-1; with three items, 0, 1 and 2 pass and 3 is
			// rejected.
			if(nNumItems == -1 || nNumItems == 0 || indexDel < 0 || indexDel > nNumItems-1 )
			{
				return false;
			}

			int nEmailIndex = SearchEmailIndex(strPath, strEmail);
			if(nEmailIndex == -1) return false;
			try{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				XmlNode myDelNode = myEmailRootNode.ChildNodes[nEmailIndex].ChildNodes[indexDel];
				// Once this node is removed, every later item in the account moves down one
				// position, so indexes a caller kept from before the call no longer point at the
				// same items.
				myDelNode.RemoveAll();
				myDelNode.ParentNode.RemoveChild(myDelNode);
				myDoc.Save(strPath);
				myDoc=null;} 
			catch {return false;}
			
			return true;
		}

		//按索引修改某个邮箱中某个条目
		public static bool ModifyWithIndex(string strPath, string strEmail, int indexModify, string[] strModify)
		{	
			int nNumItems = NumItems(strPath, strEmail);
			if(nNumItems == -1 || nNumItems == 0 || indexModify < 0 || indexModify > nNumItems-1 )
			{
				return false;
			}

			// The replacement must supply all eight fields in constant order.
			if(strModify.Length != nItemNodes) return false;

			int nEmailIndex = SearchEmailIndex(strPath, strEmail);
			if(nEmailIndex == -1) return false;
			try{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				int nModifyIndex = SearchEmailIndex(strPath, strEmail);
				if(nModifyIndex == -1) return false;
				if(indexModify < 0 || indexModify > myEmailRootNode.ChildNodes[nModifyIndex].ChildNodes.Count) return false;
				XmlNode myModifyNode = myEmailRootNode.ChildNodes[nEmailIndex].ChildNodes[indexModify];
				// Fields are overwritten by position; if the item has fewer than eight children
				// the indexer returns null, the assignment throws, and false is returned before
				// Save, so the file is unchanged.
				for(int i=0;i<strItemNodes.Length;i++)
				{
					myModifyNode.ChildNodes[i].InnerText = strModify[i];//依次追加
				}
				myDoc.Save(strPath);
				myDoc=null;} 
			catch {return false;}
			
			return true;
		}

		//获取 email 邮箱账户 所在的下标
		public static int SearchEmailIndex(string strPath, string strEmail)
		{
			// Linear scan returning the first account whose "Email" attribute equals strEmail
			// exactly (case-sensitive), or -1. A child without that attribute makes the lookup
			// throw, and the catch then returns -1 even if a match comes later.
			int nIndex = -1;
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				XmlNodeList myEmailNodes = myEmailRootNode.ChildNodes;
				for(int i=0; i < myEmailRootNode.ChildNodes.Count; i++)
				{					
					if (myEmailNodes[i].Attributes["Email"].Value == strEmail)
					{
						nIndex = i;
						break;
					}				
				}
				myDoc=null;
			}
			catch
			{
				nIndex=-1;
			}
			return nIndex;
		}
      

		//获得邮箱个数或叫账户
		public static int NumEmails(string strPath)
		{
			// Counts all child nodes of the root; -1 when the file cannot be loaded.
			int nNumEmails = -1;
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				XmlNodeList myEmailNodes = myEmailRootNode.ChildNodes;
				nNumEmails = myEmailNodes.Count;
				myDoc=null;
			}
			catch 
			{
				nNumEmails = -1;
				return nNumEmails;
			}
			return nNumEmails;
		}

		//追加邮箱账户
		public static bool myAppendEmail(string strPath, string strEmail)
		{
			// An address already present returns true without saving. A new account gets only the
			// Email attribute and no items, and is appended last, so existing account positions
			// stay the same.
			XmlDocument myDoc=new XmlDocument();

			try
			{
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;

				XmlElement myNewEmailElement;
				
				myNewEmailElement = myDoc.CreateElement("账户");				
				for(int i=0; i < myEmailRootNode.ChildNodes.Count; i++)
				{
					if(myEmailRootNode.ChildNodes[i].Attributes["Email"].Value == strEmail) return true;
				}
				myNewEmailElement.SetAttribute("Email",strEmail);								
				myEmailRootNode.AppendChild(myNewEmailElement);
				myDoc.Save(strPath);
			}
			catch 
			{
				return false;
			}
			return true;
		}

		//按Email删除某个相应的邮箱账户
		public static bool DeleteWithEmail(string strPath, string strEmail)
		{
			// Removes only the first matching account and saves even when nothing matched, still
			// returning true; later accounts move down one position.
			try
			{
				XmlDocument myDoc = new XmlDocument();
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				for(int i=0; i < myEmailRootNode.ChildNodes.Count; i++)
				{
					if(myEmailRootNode.ChildNodes[i].Attributes["Email"].Value == strEmail)
					{
						myEmailRootNode.RemoveChild(myEmailRootNode.ChildNodes[i]);
						break;
					}
				}
				myDoc.Save(strPath);
				myDoc=null;
			}
			catch
			{
				return false;
			}
			return true;
		}

		//该方法在未删除节点过程中不需要；strItem 的内容按0，1，2，4的顺序排列
		public static int MatchItem(string strPath, string strEmail, string[] strItem)
		{
			// Compares four fields: strItem[k] is matched against the field at nItemIndex[k], so
			// strItem[3] is checked against position cRecv (4). Returns the position of the first
			// fully matching item, or -1.
			int[] nItemIndex = new int[]{cSend, cSub, cDate, cRecv};
			if(nItemIndex.Length != strItem.Length) return -1;

			int nEmailIndex = SearchEmailIndex(strPath, strEmail);
			if(nEmailIndex == -1) return -1;

			try
			{
				XmlDocument myDoc=new XmlDocument();

				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				XmlNodeList myItemNodes = myEmailRootNode.ChildNodes[nEmailIndex].ChildNodes;			
				for(int i=0;i<myItemNodes.Count;i++)
				{
					bool bMatched = true;
					for(int k=0;k<nItemIndex.Length;k++)
					{					
						
						// Both sides are converted to bytes and back with the system default code
						// page and then trimmed, so the comparison ignores leading and trailing
						// whitespace.
						byte[] strTmp = System.Text.Encoding.Default.GetBytes(strItem[k].Trim());
						string strTmp2 = System.Text.Encoding.Default.GetString (strTmp).Trim(); 

						byte[] strTmp1 = System.Text.Encoding.Default.GetBytes(myItemNodes[i].ChildNodes[nItemIndex[k]].InnerText);
						string strTmp3 = System.Text.Encoding.Default.GetString (strTmp1).Trim();
					
						if( strTmp2 != strTmp3)
						{
							bMatched = false;
							break;
						}
					}
					if(bMatched) return i;
				}
			}
			catch {return -1;}

			return -1;
		}

		//该方法在已经删除节点后使用；strItem的内容按0， 1，2, 3,4， 5的顺序排列
		public static int MatchItemListView(string strPath, int nEmailIndex, string[] strItem)
		{
			// Compares six fields by exact text with no trimming; positions cRead and cName are
			// not compared. An invalid account position throws and yields -1.
			int[] nItemIndex = new int[]{cSend, cSub, cDate, cSize, cRecv, cAtt};//这里没有比较已读cRead
			if(nItemIndex.Length != strItem.Length) return -1;

			try
			{
				XmlDocument myDoc=new XmlDocument();
				myDoc.Load(strPath);
				XmlNode myEmailRootNode = myDoc.DocumentElement;
				XmlNodeList myItemNodes = myEmailRootNode.ChildNodes[nEmailIndex].ChildNodes;			
				for(int i=0;i<myItemNodes.Count;i++)
				{
					bool bMatched = true;
					for(int k=0;k<nItemIndex.Length;k++)
					{					
						if(myItemNodes[i].ChildNodes[nItemIndex[k]].InnerText != strItem[k])
						{
							bMatched = false;
							break;
						}
					}
					if(bMatched) return i;
				}
			}
			catch {return -1;}

			return -1;
		}
	}
}
