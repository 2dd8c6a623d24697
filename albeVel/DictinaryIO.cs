/*
 * Moves contact-book entries between an XML file and delimited text files in the GB2312 encoding.
 * The two export methods read entries under /通讯录/条目, keep only those whose user field equals
 * WSSetting.strUser, drop that field and write one line per entry after a fixed header. For
 * import, DictionaryInputInfo reads a file's header line. DictionaryInput maps each later row's
 * columns to field positions through a hashtable, validates the row with DictionaryInputCheck and
 * appends it through DictionaryXml.myAppendXml. FaxNumCheckRepeat and InsertFaxNum group row
 * indices that share a value in one column.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections;

namespace albeVel
{
	class DictinaryIO
	{
		protected const int cNodes = 9;
		public static bool DictionaryOutputByTab(string strSrcDictionaryPath,string strDestDictionaryPath)
		{
			int nNums = DictionaryXml.myNumItemsXml(strSrcDictionaryPath);
			// A count of -1 or 0 returns false before the destination is touched, so an existing
			// destination file is left as it was.
			if (nNums == -1 || nNums == 0)
				return false;
			string strline = "";
			StreamWriter sw = null;
			try
			{
				//如果该文件不存在，将自动创建
				if (File.Exists(strDestDictionaryPath))
				{
					File.Delete(strDestDictionaryPath);
				}
				sw = new StreamWriter(strDestDictionaryPath,false,Encoding.GetEncoding("gb2312"));
				
				sw.WriteLine("姓名\t公司名称\t地址\t职务\t传真号码\t联系电话\t电子邮件\t关系\t备注");

				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(strSrcDictionaryPath);
				XmlNodeList Nodes = xmlDoc.SelectNodes("/通讯录/条目");

				for(int i = 0; i < Nodes.Count;i++)
				{
					//只操作属于当前用户的通讯录
					if(Nodes[i].ChildNodes[DictionaryXml.nUserIndex].InnerText.Trim() != WSSetting.strUser)
						continue;
					for(int j = 0; j<Nodes[i].ChildNodes.Count;j++)
					{
						//跳过用户字段
						if (j == DictionaryXml.nUserIndex)
							continue;
						// Every kept field gets a trailing tab. The Trim on the finished line
						// removes the last tab, along with any whitespace at either end of the
						// line.
						strline += Nodes[i].ChildNodes[j].InnerText.Trim();
						strline += '\t';
					}
					sw.WriteLine(strline.Trim());
					strline = "";
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				if (null != sw)
					sw.Close();
			}

            return true;
		}

		public static bool DictionaryOutputByComma(string strSrcDictionaryPath,string strDestDictionaryPath)
		{
			int nNums = DictionaryXml.myNumItemsXml(strSrcDictionaryPath);
			if (nNums == -1 || nNums == 0)
				return false;
			string strline = "";
			StreamWriter sw = null;
			try
			{
				//如果该文件不存在，将自动创建
				if (File.Exists(strDestDictionaryPath))
				{
					File.Delete(strDestDictionaryPath);
				}
				sw = new StreamWriter(strDestDictionaryPath,false,Encoding.GetEncoding("gb2312"));
				
				sw.WriteLine("姓名,公司,办公地点,职务,业务传真,业务电话,电子邮件地址,部门,附注");

				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.Load(strSrcDictionaryPath);
				XmlNodeList Nodes = xmlDoc.SelectNodes("/通讯录/条目");

				for(int i = 0; i < Nodes.Count;i++)
				{
					//只操作属于当前用户的通讯录
					if(Nodes[i].ChildNodes[DictionaryXml.nUserIndex].InnerText.Trim() != WSSetting.strUser)
						continue;

					for(int j = 0; j<Nodes[i].ChildNodes.Count;j++)
					{
						//跳过用户字段
						if (j == DictionaryXml.nUserIndex)
							continue;
						strline += Nodes[i].ChildNodes[j].InnerText.Trim();
						// No comma follows the child at position Count-2. It ends the line without
						// a trailing comma only when the user field is the last child.
						if (j != Nodes[i].ChildNodes.Count - 2)
							strline += ',';
					}
					if (i != Nodes.Count)
						sw.WriteLine(strline);
					else
						sw.Write(strline.Trim());
					strline = "";
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				if (null != sw)
					sw.Close();
			}

            return true;
		}

		public static string[] DictionaryInputInfo(string strSrcDictionaryPath, char cSpliter)
		{
			string[] strLine;
			StreamReader sr = null;
			try
			{
				if (!File.Exists(strSrcDictionaryPath))
					return null;
				FileStream fs = new FileStream(strSrcDictionaryPath,FileMode.Open,FileAccess.Read);
				sr = new StreamReader(fs,Encoding.GetEncoding("gb2312"));
				// On an empty file ReadLine returns null and Trim throws. The catch then turns
				// that into a null result, the same as a missing file or a header with fewer than
				// three fields.
				strLine = sr.ReadLine().Trim().Split(new char[] {cSpliter});
				if (strLine.Length < 3)
				{
					sr.Close();
					return null;
				}
			}
			catch
			{
				return null;
			}
			finally
			{
				if(null != sr)
					sr.Close();
			}
			return strLine;

		}

		public static string DictionaryInput(string strSrcPath, string strDestPath, System.Collections.Hashtable hsTrans, char cSpliter)
		{
			if (strSrcPath == null || strDestPath == null || hsTrans == null)
				return "传递参数有错误";
			// Fewer than three mappings are rejected up front, since DictionaryInputCheck needs
			// mapped name, fax and email fields.
			if (hsTrans.Count < 3)
				return "字段映射有错误";

			if (!File.Exists(strSrcPath) || !File.Exists(strDestPath))
				return "导入文件或通讯录文件不存在";

			string[] strLine;
			string strline = "";
			string[] strInfo;
			Queue qError = new Queue();
			int nSucess = 0;
			StreamReader sr = null;

			try
			{
				sr = new StreamReader(strSrcPath,Encoding.GetEncoding("gb2312"));
				sr.ReadLine();	//跳过第一行
				// Header and blank lines are counted too, so the reported numbers are physical
				// file line numbers, and the first data line is 2.
				int nRows = 1;	//已经读取的行数
				while((strline = sr.ReadLine()) != null)
				{
					nRows++;
					if (strline.Trim() == "")
						continue;
					strLine = strline.Split(cSpliter);
					if (!DictionaryInputCheck(strLine,hsTrans))
					{
						qError.Enqueue(nRows);
						continue;
					}
					
					strInfo = new string[DictionaryXml.nNodes];
					// Hashtable keys must be boxed ints for Contains(i) to match. Non-null
					// unmapped columns are concatenated without a separator into slot 8.
					for(int i = 0; i < strLine.Length;i++)
					{
						if (hsTrans.Contains(i))
							strInfo[(int)hsTrans[i]] = strLine[i];
						else if (null != strLine[i])
							strInfo[8] += strLine[i];
					}

					// A failed append is recorded like a failed check and the loop continues with
					// the next row.
					if (!DictionaryXml.myAppendXml(strDestPath,strInfo))
						qError.Enqueue(nRows);
					else
						nSucess++;

				}
			}
			catch
			{
                // Rows appended before the exception stay in the destination file, and this
                // message does not report them.
                return "产生异常";
			}
			finally
			{
				if (null != sr)
					sr.Close();
			}

			string strRet = "";

			if(qError.Count != 0)
				strRet += "行未能成功导入。";

			while (qError.Count != 0)
			{
				strRet = (int)qError.Dequeue() + "," + strRet;
			}
			if (strRet != "")
				strRet = "第" + strRet;

			if (nSucess != 0)
				strRet = "成功写入" + nSucess +"条联系人信息。\n" + strRet;

			// An empty string means no data rows were found at all.
			return strRet;
		}
        
        public static bool DictionaryInputCheck(string[] strSrc, System.Collections.Hashtable hsTrans)
		{
			//没有填入fax号码,email地址，联系人至少有一个是空的
			bool bHaveFullName = false;
			bool bHaveEmail = false;
			bool bHaveFax = false;
			// Rows with fewer than 7 columns fail regardless of the mapping.
			if (strSrc.Length < 7)
				return false;
			foreach (System.Collections.DictionaryEntry de in hsTrans)
			{
				// A mapped column beyond the end of a short row counts as empty.
				if ((int)de.Key >= strSrc.Length)
					continue;
				// Target positions 0, 4 and 6 set the full-name, fax and email flags. All three
				// need a non-empty mapped value.
				if((int)de.Value == 0 && strSrc[(int)de.Key] != "")
					bHaveFullName = true;
				if ((int)de.Value == 4 && strSrc[(int)de.Key] != "")
					bHaveFax = true;
				if ((int)de.Value == 6 && strSrc[(int)de.Key] != "")
					bHaveEmail = true;
			}
			if(bHaveFullName && bHaveFax && bHaveEmail)
				return true;
			else 
				return false;
		}

		public static int[][] FaxNumCheckRepeat(string[][] strInfo, int cmpIndex)
		{
			if (strInfo == null)
				return null;
			// There is one slot per row. Groups fill slots from 0 without gaps, and n rows form at
			// most n/2 groups, so a free slot always remains.
			ArrayList[] alRepeat = new ArrayList[strInfo.GetLength(0)];

			for(int i = 0; i < strInfo.GetLength(0); i++)
			{
				for(int j = 0; j < strInfo.GetLength(0);j++)
				{
					if (i == j)
						continue;
					// String == compares values, so equal text in different string objects counts
					// as a repeat.
					if (strInfo[i][cmpIndex] == strInfo[j][cmpIndex])
					{
						// For example, column values a,b,a,a first create group [0,2]. The pair
						// (0,3) then extends it to [0,2,3], and later pairs add nothing.
						InsertFaxNum(i,j,ref alRepeat);
					}
				}
			}

			Queue qRet = new Queue();
			for(int i = 0; i < alRepeat.Length; i++)
			{
				// The first null slot ends the filled groups.
				if(alRepeat[i] == null)
					break;
				int[] nTemp = new int[alRepeat[i].Count];
				for(int j = 0; j < alRepeat[i].Count; j++)
				{
					nTemp[j] = (int)alRepeat[i][j];
				}
				qRet.Enqueue(nTemp);
			}
			int nCount = qRet.Count;
			// When no values repeat, the result is an empty array, not null.
			int[][] nnRet = new int[nCount][];
			for(int i = 0; i < nCount; i++)
				nnRet[i] = (int[])qRet.Dequeue();
			return nnRet;
		}

		public static void InsertFaxNum(int Index1, int Index2, ref ArrayList[] arraylistInfo)
		{
			int i;
			bool bNull = false;
			// The pair joins the first group that already holds either index. Otherwise the loop
			// stops at the first empty slot, where bNull starts a new two-member group.
			for(i = 0; i < arraylistInfo.Length; i++)
			{
				if(null == arraylistInfo[i])
				{
					bNull = true;
					break;
				}
				if (arraylistInfo[i].Contains(Index1) ||
					arraylistInfo[i].Contains(Index2))
				{
					if(!arraylistInfo[i].Contains(Index1))
						arraylistInfo[i].Add(Index1);
					if(!arraylistInfo[i].Contains(Index2))
						arraylistInfo[i].Add(Index2);
					break;
				}
			}
			if (bNull)
			{
				arraylistInfo[i] = new ArrayList();
				arraylistInfo[i].Add(Index1);
				arraylistInfo[i].Add(Index2);
			}
		}
	}
}
