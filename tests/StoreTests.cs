/*
 * Exercises the XML-file stores for mail accounts, inbox items, address-book groups, login history
 * and auto-login, with each test writing into its own temporary directory. Helper methods build
 * fixture files through the stores' own append calls, so each test starts from a known record
 * order. The assertions read the files back through the same classes. They check per-user or
 * per-account indexes against positions in the file, and check that short rows, unknown keys and
 * out-of-range indexes are refused.
 */
using System;
using System.IO;
using System.Linq;
using albeVel;
using albeVel.EmailInvoke;
using albeVel.User;
using albeVel.UserManage;
using Xunit;

namespace Tests
{
    public class StoreTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID suffix gives each test its own directory, because xUnit creates a new class
        /// instance for every test; Dispose deletes the directory recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "StoreTests" + Guid.NewGuid().ToString("N"));

        public StoreTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Builds a seven-field account row with the default flag at index 0, the user at 1 and the
        /// POP3 value at 2; the Take(6) cases below show that a row one field short is refused.
        /// </summary>
        static string[] Account(string def, string user, string pop3)
        {
            return new[] { def, user, pop3, "smtp", user + "@faxgate.example", "pw", "false" };
        }

        /// <summary>
        /// Writes three accounts in file order A(a1), B(b1), A(a2), none of them default, so user
        /// A's relative indexes 0 and 1 map to file positions 0 and 2.
        /// </summary>
        string Accounts()
        {
            string path = Path.Combine(dir, "EmailSetting.xml");
            UserSetting.myMakeXml(path);
            Assert.True(UserSetting.myAppendXml(path, Account("false", "A", "a1")));
            Assert.True(UserSetting.myAppendXml(path, Account("false", "B", "b1")));
            Assert.True(UserSetting.myAppendXml(path, Account("false", "A", "a2")));
            return path;
        }

        /// <summary>
        /// Joins one field of every account in file order; for example, the POP3 column of the
        /// fixture reads "a1,b1,a2".
        /// </summary>
        static string Column(string path, int field)
        {
            return string.Join(",", UserSetting.ParseAllInfo(path).Select(r => r[field]));
        }

        [Fact]
        public void AccountsAreAddressedPerUserAndDeletedByFilePosition()
        {
            string path = Accounts();
            // LocationRealIndexWithUser turns a user's n-th account into its position in the file:
            // A's relative 1 is position 2, and it returns -1 when the user has fewer accounts.
            Assert.Equal(0, UserSetting.LocationRealIndexWithUser(path, "A", 0));
            Assert.Equal(2, UserSetting.LocationRealIndexWithUser(path, "A", 1));
            Assert.Equal(1, UserSetting.LocationRealIndexWithUser(path, "B", 0));
            Assert.Equal(-1, UserSetting.LocationRealIndexWithUser(path, "A", 2));

            // The index is relative to user A, so 1 rewrites the third row in the file and leaves
            // B's row as it was.
            Assert.True(UserSetting.ModifyWithRelativIndex(path, Account("false", "A", "a2x"), 1));
            Assert.Equal("a1,b1,a2x", Column(path, UserSetting.indexPOP3));
            Assert.Equal(new[] { "a1", "a2x" }, UserSetting.ParseUserInfo(path, "A").Select(r => r[2]));
            // The mail password is kept protected on disk and read back as it was given.
            Assert.DoesNotContain("<UserPassword>pw</UserPassword>", File.ReadAllText(path));
            Assert.Equal("pw,pw,pw", Column(path, UserSetting.indexcUserPwd));

            // A six-field row is refused by both append and modify, and because A has no third
            // account, relative index 2 also fails.
            Assert.False(UserSetting.myAppendXml(path, Account("false", "C", "c").Take(6).ToArray()));
            Assert.False(UserSetting.ModifyWithRelativIndex(path, Account("false", "A", "z").Take(6).ToArray(), 0));
            Assert.False(UserSetting.ModifyWithRelativIndex(path, Account("false", "A", "z"), 2));

            // DeleteWithRealIndex takes a file position: removing 1 drops B and leaves two rows,
            // so position 2 no longer exists.
            Assert.True(UserSetting.DeleteWithRealIndex(path, 1));
            Assert.False(UserSetting.DeleteWithRealIndex(path, 2));
            Assert.Equal("a1,a2x", Column(path, UserSetting.indexPOP3));
        }

        [Fact]
        public void DefaultFlagMovesWithinOneUsersAccounts()
        {
            string path = Accounts();
            // -1 means the user has no default account, because the fixture writes every flag as
            // false.
            Assert.Equal(-1, UserSetting.LocationRelativIndexDefault(path, "A"));
            // With no default yet, the requested account becomes the default.
            Assert.True(UserSetting.mySetDefautXml(path, "A", 1));
            Assert.Equal("false,false,true", Column(path, 0));
            Assert.Equal(1, UserSetting.LocationRelativIndexDefault(path, "A"));

            // Choosing A's first account clears the flag on A's other row, so only one of A's rows
            // stays default.
            Assert.True(UserSetting.mySetDefautXml(path, "A", 0));
            Assert.Equal("true,false,false", Column(path, 0));
            Assert.Equal(0, UserSetting.LocationRelativIndexDefault(path, "A"));
            // LocationRealIndexByAllInfo works on rows that are already parsed and returns the
            // file position of A's default, here 0.
            Assert.Equal(0, UserSetting.LocationRealIndexByAllInfo(UserSetting.ParseAllInfo(path), "A"));

            // Setting B's default leaves A's flag alone, so two rows are now true; B has only one
            // account, so relative 1 is refused.
            Assert.True(UserSetting.mySetDefautXml(path, "B", 0));
            Assert.Equal("true,true,false", Column(path, 0));
            Assert.False(UserSetting.mySetDefautXml(path, "B", 1));
        }

        /// <summary>
        /// Builds an eight-field inbox item whose index 6 is the read flag that the tests vary.
        /// </summary>
        static string[] Mail(string from, string subject, string read = "0")
        {
            return new[] { from, subject, "2024-01-02", "1024", "to@faxgate.example", "a.pdf", read, subject + ".eml" };
        }

        /// <summary>
        /// Starts from an empty root element and registers x, y, x; the repeated x still returns
        /// true but is not stored twice, leaving x at position 0 and y at position 1.
        /// </summary>
        string Inbox()
        {
            string path = Path.Combine(dir, "Inbox.xml");
            File.WriteAllText(path, "<?xml version='1.0' encoding='utf-8'?><收件箱></收件箱>");
            Assert.True(EmailRecvXml.myAppendEmail(path, "x@faxgate.example"));
            Assert.True(EmailRecvXml.myAppendEmail(path, "y@faxgate.example"));
            Assert.True(EmailRecvXml.myAppendEmail(path, "x@faxgate.example"));
            return path;
        }

        [Fact]
        public void InboxItemsAreKeptPerAccountAndChangedByIndex()
        {
            string path = Inbox();
            Assert.Equal(2, EmailRecvXml.NumEmails(path));
            Assert.Equal(1, EmailRecvXml.SearchEmailIndex(path, "y@faxgate.example"));
            Assert.Equal(-1, EmailRecvXml.SearchEmailIndex(path, "z@faxgate.example"));
            // For an unknown account, NumItems gives -1 rather than 0.
            Assert.Equal(-1, EmailRecvXml.NumItems(path, "z@faxgate.example"));

            Assert.True(EmailRecvXml.AppendItem(path, "y@faxgate.example", Mail("p@faxgate.example", "one")));
            Assert.True(EmailRecvXml.AppendItem(path, "y@faxgate.example", Mail("q@faxgate.example", "two")));
            // AppendItemAccordIndex addresses the account by its position, so 0 is x.
            Assert.True(EmailRecvXml.AppendItemAccordIndex(path, 0, Mail("r@faxgate.example", "three")));
            // A seven-field item and an unknown account are both refused, which leaves y with the
            // two items added just above.
            Assert.False(EmailRecvXml.AppendItem(path, "y@faxgate.example", Mail("p", "short").Take(7).ToArray()));
            Assert.False(EmailRecvXml.AppendItem(path, "z@faxgate.example", Mail("p", "nobody")));
            Assert.Equal(2, EmailRecvXml.NumItems(path, "y@faxgate.example"));

            // Items are indexed within one account: after y's item 0 is deleted only one item
            // remains, so index 1 then fails.
            Assert.True(EmailRecvXml.ModifyWithIndex(path, "y@faxgate.example", 1, Mail("q@faxgate.example", "two", "1")));
            Assert.False(EmailRecvXml.ModifyWithIndex(path, "y@faxgate.example", 2, Mail("q", "x")));
            Assert.True(EmailRecvXml.DeleteWithIndex(path, "y@faxgate.example", 0));
            Assert.False(EmailRecvXml.DeleteWithIndex(path, "y@faxgate.example", 1));
            Assert.Equal(new[] { Mail("q@faxgate.example", "two", "1") }, EmailRecvXml.ParseItemInfo(path, "y@faxgate.example"));
            Assert.Equal(new[] { Mail("r@faxgate.example", "three") }, EmailRecvXml.ParseItemInfo(path, "x@faxgate.example"));

            // Removing x shifts y from position 1 to position 0.
            Assert.True(EmailRecvXml.DeleteWithEmail(path, "x@faxgate.example"));
            Assert.Equal(0, EmailRecvXml.SearchEmailIndex(path, "y@faxgate.example"));
        }

        [Fact]
        public void InboxItemsAreMatchedOnTheirKeyFields()
        {
            string path = Inbox();
            EmailRecvXml.AppendItem(path, "y@faxgate.example", Mail("p@faxgate.example", "one"));
            EmailRecvXml.AppendItem(path, "y@faxgate.example", Mail("p@faxgate.example", "two", "1"));
            string[] two = Mail("p@faxgate.example", "two");

            // MatchItem compares sender, subject, date and recipient, ignoring surrounding blanks.
            Assert.Equal(1, EmailRecvXml.MatchItem(path, "y@faxgate.example", new[] { two[0], " two ", two[2], two[4] }));
            // A different subject, another account or a three-field key each give -1.
            Assert.Equal(-1, EmailRecvXml.MatchItem(path, "y@faxgate.example", new[] { two[0], "three", two[2], two[4] }));
            Assert.Equal(-1, EmailRecvXml.MatchItem(path, "x@faxgate.example", new[] { two[0], "two", two[2], two[4] }));
            Assert.Equal(-1, EmailRecvXml.MatchItem(path, "y@faxgate.example", new[] { two[0], "two", two[2] }));

            // MatchItemListView compares six fields exactly, but not the read flag.
            Assert.Equal(1, EmailRecvXml.MatchItemListView(path, 1, two.Take(6).ToArray()));
            two[3] = "2048";
            Assert.Equal(-1, EmailRecvXml.MatchItemListView(path, 1, two.Take(6).ToArray()));
        }

        [Fact]
        public void GroupsAreKeptInTheGroupFileAndCountedInTheAddressBook()
        {
            string groups = Path.Combine(dir, "Groups.xml"), book = Path.Combine(dir, "Dictionary.xml");
            // A new group file already holds one group ahead of any appended ones, and
            // myParseGroupXml lists it first; an empty name is refused, and a rename keeps the
            // group's position.
            Assert.True(GroupXml.myCreateGroupXml(groups));
            Assert.True(GroupXml.myAppendGroupXml(groups, "同事"));
            Assert.False(GroupXml.myAppendGroupXml(groups, ""));
            Assert.True(GroupXml.mySearchGroupsXml(groups, "同事"));
            Assert.False(GroupXml.mySearchGroupsXml(groups, "客户"));
            Assert.True(GroupXml.myModifyGroupXml(groups, "同事", "客户"));
            Assert.Equal(new[] { "联系人", "客户" }, GroupXml.myParseGroupXml(groups));

            DictionaryXml.myMakeXml(book);
            // Adds four nine-field contacts, two per group, with the group name at index 7.
            foreach (string g in new[] { "客户", "朋友", "客户", "朋友" })
                Assert.True(DictionaryXml.myAppendXml(book, new[] { "n", "c", "a", "t", "0208888", "1", "e@faxgate.example", g, "" }));
            Assert.Equal(2, GroupXml.mySearchDictioaryGroupsXml(book, "客户"));
            Assert.Equal(0, GroupXml.mySearchDictioaryGroupsXml(book, "家人"));
            // Adds to the group file each group used in the address book that it lacks, once only,
            // so just the second name is new.
            Assert.True(GroupXml.myParseDictionaryGroupXml(groups, book));
            Assert.Equal(new[] { "联系人", "客户", "朋友" }, GroupXml.myParseGroupXml(groups));

            Assert.True(GroupXml.myModifyDictionaryGroupXml(book, "客户", "VIP"));
            Assert.Equal(2, GroupXml.mySearchDictioaryGroupsXml(book, "VIP"));
            // Given a group name, myDeleteXml removes that group's contacts and returns their
            // count, 2, which leaves the other group's two contacts; the int overload below
            // deletes from the group file by position.
            Assert.Equal(2, GroupXml.myDeleteXml(book, "VIP"));
            Assert.Equal(2, GroupXml.mySearchDictioaryGroupsXml(book, "朋友"));
            Assert.Equal(2, DictionaryXml.myNumItemsXml(book));

            // Removing position 0 drops the first group, and with two groups left, position 2 is
            // out of range.
            Assert.True(GroupXml.myDeleteXml(groups, 0));
            Assert.False(GroupXml.myDeleteXml(groups, 2));
            Assert.Equal(new[] { "客户", "朋友" }, GroupXml.myParseGroupXml(groups));

            // A contact without a group element makes the count -1 instead of 0.
            File.WriteAllText(book, "<通讯录><条目><姓名>n</姓名></条目></通讯录>");
            Assert.Equal(-1, GroupXml.mySearchDictioaryGroupsXml(book, "客户"));
        }

        [Fact]
        public void HistoryKeepsNamesOnceAndAutoLoginStoresThePasswordEncoded()
        {
            string history = Path.Combine(dir, "UserHistory.xml"), auto = Path.Combine(dir, "AutoLogin.xml");
            // Appending a name that is already present still returns true but keeps one copy, in
            // first-seen order.
            Assert.True(UserHistory.AppendUserHistory(history, "02088880001"));
            Assert.True(UserHistory.AppendUserHistory(history, "02088880002"));
            Assert.True(UserHistory.AppendUserHistory(history, "02088880001"));
            Assert.False(UserHistory.AppendUserHistory(history, ""));
            Assert.Equal(new[] { "02088880001", "02088880002" }, UserHistory.ParseUserHistory(history));
            Assert.Equal(1, UserHistory.MatchUserHistory(history, "02088880002"));
            Assert.True(UserHistory.UserHistoryReset(history));
            Assert.Empty(UserHistory.ParseUserHistory(history));

            // A missing auto-login file reads as disabled, with an empty number and password.
            Assert.Equal(new[] { "false", "", "" }, UserXml.myParseXml(auto));
            Assert.True(UserXml.myModifyXml(auto, new[] { "true", "02088880001", "pa55<&>" }));
            // Rows with fewer than three fields are refused.
            Assert.False(UserXml.myModifyXml(auto, new[] { "true", "02088880001" }));
            // The password is stored as Base64 of its ASCII bytes, so markup characters survive
            // and the plain text does not appear in the file.
            Assert.DoesNotContain("pa55", File.ReadAllText(auto));
            Assert.Contains(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("pa55<&>")), File.ReadAllText(auto));
            Assert.Equal(new[] { "true", "02088880001", "pa55<&>" }, UserXml.myParseXml(auto));
        }
    }
}
