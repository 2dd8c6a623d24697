/*
 * Static helpers keep two XML files in step: a group file whose root holds one element per group
 * name, and an address book whose entries store their group name as the eighth child node. Each
 * method loads its file fresh and, when it changes anything, saves it back to the same path, so no
 * state is kept between calls. Exceptions are caught and turned into false, null or -1. Renaming
 * or deleting a group needs a call on each file, since each method touches only one.
 */
using System;
using System.Xml;
namespace albeVel
{
    class GroupXml
    {
        /// <summary>
        /// 向Xml文件中追加一个节点
        /// </summary>
        /// <param name="Path">xml文件的路径</param>
        /// <param name="strAppend">作为追加值的节点</param>
        /// <returns>如果操作成功则为true,否则为false</returns>
        public static bool myAppendGroupXml(string Path, string strAppend)
        {
            // Both arguments must be non-empty. Duplicates are not checked here, so test with
            // mySearchGroupsXml first, as myParseDictionaryGroupXml does.
            if (strAppend == null || strAppend == "" || Path == null || Path == "")
                return false;
            string nameNode = "组名";//要处理的节点的名称
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Path);
                XmlNode xmlRootNode = xmlDoc.DocumentElement;//获取根节点
                //创建元素节点
                XmlElement xmlCreateNode = xmlDoc.CreateElement(nameNode);
                xmlCreateNode.InnerText = strAppend;
                // The element goes after the root's last child, whatever the root is named, so
                // group order in the file is the order of appending.
                xmlRootNode.AppendChild(xmlCreateNode);
                xmlDoc.Save(Path);
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// 创建Xml文件(模板可以自定义)
        /// </summary>
        /// <param name="Path">Xml文件的路径</param>
        /// <returns>成功则为true,失败则为false</returns>
        public static bool myCreateGroupXml(string Path)
        {
            if (Path == null || Path == "")
                return false;
            // The new file holds one starting group. Saving to an existing path replaces that
            // file, and the declared encoding is used when writing.
            string XmlStr = "<?xml version='1.0' encoding='gb2312'?>" + "<通讯录组集合><组名>联系人</组名>" +"</通讯录组集合>";
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(XmlStr);
                xmlDoc.Save(Path);
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// 用于获取Xml文件中Group节点的数量
        /// </summary>
        /// <param name="Path">xml文件路径</param>
        /// <returns>如果失败则返回-1</returns>
        public static int myNumGroupsXml(string Path)
        {
            // -1 marks a load or parse failure, while 0 means the file loaded but has no group
            // elements.
            int NumGroup = -1;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Path);
                XmlNodeList itemList;
                itemList = xmlDoc.SelectNodes("/通讯录组集合/组名");
                NumGroup = itemList.Count;
                xmlDoc = null;
            }
            catch
            {
                NumGroup = -1;
                return NumGroup;
            }
            return NumGroup;
        }

        /// <summary>
        /// 获取Xml中所有Group的值,并以字符串数组的形式返回在。
        /// </summary>
        /// <param name="Path">Xml文件的路径</param>
        /// <returns>失败则为null</returns>
        public static string[] myParseGroupXml(string Path)
        {
            // The count is taken first to size the array, so the file is read twice. A missing or
            // empty group list yields null, not an empty array.
            int NumGroups = myNumGroupsXml(Path);
            if (NumGroups == -1 || NumGroups == 0)
            {
                return null;
            }
            string[] arGroups = new string[NumGroups];
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Path);
                XmlNodeList itemList;
                itemList = xmlDoc.SelectNodes("/通讯录组集合/组名");
                // Nodes come back in document order, so arGroups[0] is the first group in the
                // file.
                for (int iLoop = 0; iLoop < itemList.Count; iLoop++)
                {
                    arGroups[iLoop] = itemList[iLoop].InnerText;
                }
                xmlDoc = null;
            }
            catch { return null; }
            return arGroups;
        }

        /// <summary>
        /// 通过GroupName,找出Group节点中是否存在这个Group
        /// </summary>
        /// <param name="DictionaryPath">组文件的路径</param>
        /// <param name="GroupName">待查找的Group节点号名称</param>
        /// <returns>查找成功则返回true,失败则返回false</returns>
        public static bool mySearchGroupsXml(string DictionaryPath, string GroupName)
        {
            bool bSuccess = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(DictionaryPath);
                XmlNodeList itemList;
                itemList = xmlDoc.SelectNodes("/通讯录组集合/组名");
                //获取item的值
                for (int iLoop = 0; iLoop < itemList.Count; iLoop++)
                {
                    // The comparison is exact and case-sensitive, and the first match ends the
                    // loop. A missing file or bad XML also gives false, the same as no match.
                    if (itemList[iLoop].InnerText == GroupName)
                    {
                        bSuccess = true;
                        break;
                    }
                }
                xmlDoc = null;
            }
            catch { bSuccess = false; }
            
            return bSuccess;
        }

        /// <summary>
        /// 用于获取Xml文件中与特定组名相同的节点的数量
        /// </summary>
        /// <returns>失败则返回-1</returns>
        public static int mySearchDictioaryGroupsXml(string DictionaryPath, string GroupName)
        {
            // Counts address-book entries in GroupName: 0 for none, -1 if the file can't be read
            // or an entry has no eighth child node to read.
            int NumGroup = 0;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(DictionaryPath);
                XmlNodeList itemList;
                itemList = xmlDoc.SelectNodes("/通讯录/条目");
                for (int iLoop = 0; iLoop < itemList.Count; iLoop++)
                {
                    // Example: with entries whose group nodes hold A, B, A and GroupName A, the
                    // result is 2.
                    if (itemList[iLoop].ChildNodes[7].InnerText == GroupName)
                        NumGroup++;
                }
                xmlDoc = null;
            }
            catch
            {
                NumGroup = -1;
            }
            return NumGroup;
        }

        /// <summary>
        /// 分析通讯录xml文件,将其中记录的组(Group)名追加到组名(Group)元素里
        /// </summary>
        /// <param name="GroupPath">Group节点的path</param>
        /// <param name="DictionaryPath">通讯录条目节点的path</param>
        /// <returns>成功则返回true,失败则为false</returns>
        public static bool myParseDictionaryGroupXml(string GroupPath, string DictionaryPath)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(DictionaryPath);
                XmlNodeList itemList;
                itemList = xmlDoc.SelectNodes("/通讯录/条目");
                //获取item的值
                for (int iLoop = 0; iLoop < itemList.Count; iLoop++)
                {
                    // Both calls reload the group file, so a name appended for an earlier entry is
                    // found and skipped later. Example: entries A, B, A against a file holding
                    // only A append just B.
                    string sGroup = itemList[iLoop].ChildNodes[7].InnerText;
                    if (!mySearchGroupsXml(GroupPath, sGroup))
                        myAppendGroupXml(GroupPath, sGroup);
                }
                xmlDoc = null;
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// 修改Xml文件中GroupName节点的组信息
        /// </summary>
        public static bool myModifyDictionaryGroupXml(string DictionaryPath, string oldGroupName, string NewGroupName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(DictionaryPath);
                XmlNodeList itemList;
                itemList = xmlDoc.SelectNodes("/通讯录/条目");
                //获取item的值
                for (int iLoop = 0; iLoop < itemList.Count; iLoop++)
                {
                    // Every entry with the old group name moves to the new one, and the file is
                    // saved even when nothing matched. The group file itself is renamed by
                    // myModifyGroupXml.
                    if (itemList[iLoop].ChildNodes[7].InnerText == oldGroupName)
                    itemList[iLoop].ChildNodes[7].InnerText = NewGroupName;
                }
                xmlDoc.Save(DictionaryPath);
                xmlDoc = null;
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// 修改Xml文件中GroupName节点的组信息
        /// </summary>
        public static bool myModifyGroupXml(string GroupPath, string oldGroupName, string NewGroupName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(GroupPath);
                XmlNodeList itemList;
                itemList = xmlDoc.SelectNodes("/通讯录组集合/组名");
                //获取item的值
                for (int iLoop = 0; iLoop < itemList.Count; iLoop++)
                {
                    // All group elements equal to the old name are renamed, so duplicates change
                    // together. Address-book entries are changed separately by
                    // myModifyDictionaryGroupXml.
                    if (itemList[iLoop].InnerText == oldGroupName)
                        itemList[iLoop].InnerText = NewGroupName;
                }
                xmlDoc.Save(GroupPath);
                xmlDoc = null;
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// 删除Xml文件中,index对应的节点. 用于删除组
        /// </summary>
        /// <param name="Path">用于作为需要删除节点的Xml的路径</param>
        /// <param name="index">节点的位置,从0开始</param>
        /// <returns>成功则返回TRUE</returns>
        public static bool myDeleteXml(string Path, int index)
        {
            // The caller's 0-based position becomes XPath's 1-based one: index 0 selects the first
            // group element.
            index = index + 1;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Path);
                XmlNode xmlRootNode = xmlDoc.DocumentElement;//获取根节点
                // Positions outside 1 to the root's child count are rejected before any change;
                // for example, index -1 becomes 0 and returns false.
                if (index <= 0 || index > xmlRootNode.ChildNodes.Count)
                    return false;
                XmlNode xmlDeleteNode = xmlDoc.SelectSingleNode("/通讯录组集合/组名[" + index + "]");//获取需要删除的节点
                xmlRootNode.RemoveChild(xmlDeleteNode);
                xmlDoc.Save(Path);
                xmlDoc = null;
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// 删除Xml文件中,符合GroupName的所有节点. 用于删除组
        /// </summary>
        /// <param name="DictionaryPath">用于作为需要删除节点的Xml的路径</param>
        /// <param name="GroupName">需要删除的组名</param>
        /// <returns>成功则返回删除元素的数量,失败则返回-1</returns>
        public static int myDeleteXml(string DictionaryPath, string GroupName)
        {
            // Returns the number of entries removed: 0 when none match, and -1 if loading, reading
            // a group node or saving fails.
            int numDelete = 0;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(DictionaryPath);
                XmlNode xmlRootNode = xmlDoc.DocumentElement;//获取根节点
                XmlNodeList itemList;
                itemList = xmlDoc.SelectNodes("/通讯录/条目");
                for (int iLoop = 0; iLoop < itemList.Count; iLoop++)
                {
                    if (itemList[iLoop].ChildNodes[7].InnerText == GroupName)
                    {
                        // Entries come from /通讯录/条目, so each is a direct child of the root, and
                        // RemoveChild on the root can take it.
                        xmlRootNode.RemoveChild(itemList[iLoop]);//获取需要删除的节点,
                        numDelete++;
                    }
                }
                xmlDoc.Save(DictionaryPath);
                xmlDoc = null;
            }
            catch { return -1; }
            return numDelete;
        }
    }
}
