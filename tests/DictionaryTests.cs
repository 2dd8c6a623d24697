/*
 * Drives the address-book forms from start to finish. A GB2312 CSV is imported through the main
 * window's menu handler, its entries are picked into a new fax's recipient list, and the book is
 * exported back to CSV. The dialog callback is replaced before each step, so every dialog that
 * opens gets the answer meant for that step. The second test writes the book directly through
 * DictionaryXml to show that entries belong to the user who was current when they were appended.
 * The book file at strDictionaryPath is shared state, and both tests delete it first.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using albeVel;
using albeVel.Dictionary;
using Xunit;

namespace Tests
{
    public class DictionaryTests
    {
        [Fact]
        public void ImportedContactsArePickedForAFaxAndExportedAgain()
        {
            string csv = Path.Combine(Path.GetTempPath(), "contacts.csv");
            string exported = Path.Combine(Path.GetTempPath(), "exported.csv");
            File.WriteAllLines(csv, new[] {
                "姓名,公司名称,地址,职务,传真号码,联系电话,电子邮件,关系,备注",
                "张三,甲公司,北京,经理,01065551234,13800000001,zs@a.example,客户,老客户",
                "李四,乙公司,上海,主管,02166667777,13800000002,ls@b.example",
                "王五,丙公司,广州,职员,01065551234,13800000003,ww@c.example,朋友,",
                "赵六,丁公司,深圳,职员,,13800000004,zl@d.example,朋友," }, Encoding.GetEncoding("gb2312"));
            // Starting from no book file makes the export hold exactly the header plus the three
            // imported rows.
            File.Delete(galveLixSetting.strDictionaryPath);
            File.Delete(exported);
            WSSetting.strUser = "02088880001";
            WSSetting.strPassword = "123456";
            File.WriteAllText(galveLixSetting.strFilterPath, "发票|代开|赌博");
            string[] recipients = null;
            Ui.Run(() =>
            {
                // The offline flag is set only while the main window is constructed and is cleared
                // right after, so only the constructor sees it.
                galveLixSetting.isOffline = true;
                FaxMainForm main = new FaxMainForm();
                main.Show();
                galveLixSetting.isOffline = false;
                Ui.OnForm = dialog => Ui.ChooseFile(dialog, csv, 1);
                Ui.Call(main, "menuDictionaryIn_Click", null, null);

                FormSendFax fax = new FormSendFax("", "", "", "");
                fax.Show();
                // This callback ignores every dialog except the picker, ticks all of the picker's
                // rows and confirms them, which hands three numbers to the fax form.
                Ui.OnForm = dialog =>
                {
                    if (!(dialog is DictionaryItemSelect)) return;
                    foreach (ListViewItem item in Ui.Get<ListView>(dialog, "listViewItems").Items)
                        item.Checked = true;
                    Ui.Call(dialog, "skinBtnOK_Click", null, null);
                };
                Ui.Call(fax, "buttInNum_Click", null, null);
                // The recipient list is read before Close, while the form and its controls still
                // exist.
                recipients = Ui.Get<ListBox>(fax, "listBoxINputInfo").Items.Cast<string>().ToArray();
                fax.Close();

                Ui.OnForm = dialog => Ui.ChooseFile(dialog, exported, 2);
                Ui.Call(main, "menuDictionaryOut_Click", null, null);
                main.Close();
            });
            Assert.True(Ui.Said("成功写入3条联系人信息。\n第5,行未能成功导入。"));
            // Of the three ticked numbers the duplicate is dropped, leaving two. Each entry is the
            // number, three spaces, then the name.
            Assert.Equal(new[] { "01065551234   张三", "02166667777   李四" }, recipients);
            Assert.True(Ui.Said("您选择了3个号码，有1组重复号码，成功导入2个！"));
            Assert.True(Ui.Said("通讯录导出成功"));
            string[] lines = File.ReadAllLines(exported, Encoding.GetEncoding("gb2312"));
            // Four lines means one header line plus the three rows that had a fax number.
            Assert.Equal(4, lines.Length);
            Assert.Equal("张三,甲公司,北京,经理,01065551234,13800000001,zs@a.example,客户,老客户", lines[1]);
            // 李四's row is shorter than the header: its 关系 and 备注 stay empty, not 张三's.
            Assert.Equal("李四,乙公司,上海,主管,02166667777,13800000002,ls@b.example,,", lines[2]);
        }

        [Fact]
        public void PickerListsOnlyTheUsersEntriesAndCancelLeavesNoRows()
        {
            File.Delete(galveLixSetting.strDictionaryPath);
            WSSetting.strUser = "075566660002";
            // The current user is switched between the two appends. The picker is then opened as
            // the second user and should list only that user's entry, with its columns in name,
            // fax, company order.
            DictionaryXml.myMakeXml(galveLixSetting.strDictionaryPath);
            DictionaryXml.myAppendXml(galveLixSetting.strDictionaryPath, new[] { "李娜", "乙公司", "", "", "075583331234", "", "", "", "" });
            WSSetting.strUser = "02088880001";
            DictionaryXml.myAppendXml(galveLixSetting.strDictionaryPath, new[] { "张三", "甲公司", "", "", "01065551234", "", "", "", "" });
            DictionaryItemSelect select = null;
            Ui.Run(() =>
            {
                // Closing the picker without confirming it is expected to leave strItemInfo null.
                Ui.OnForm = dialog => { if (dialog is DictionaryItemSelect) dialog.Close(); };
                select = new DictionaryItemSelect();
                select.ShowDialog();
            });
            ListView items = Ui.Get<ListView>(select, "listViewItems");
            Assert.Equal(new[] { "张三", "01065551234", "甲公司" }, items.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Null(select.strItemInfo);
            Assert.Equal(-1, DictionaryXml.myNumItemsXml(Path.Combine(Path.GetTempPath(), "no-such-book.xml")));
            // An eight-field array, one field short of the nine used above, is refused with false.
            Assert.False(DictionaryXml.myAppendXml(galveLixSetting.strDictionaryPath, new string[8]));
        }
    }
}
