/*
 * Checks the input rules of the fax sending form and the DictinaryIO import helpers. WithSendForm
 * sets the seed user, builds a send form inside the UI run and restores the previous user
 * afterwards, so the shared user is not left changed. Reply builds an array of XML elements,
 * fillers followed by lines with countdown prefixes, to test how reply text is cleaned. The
 * DictinaryIO tests cover the required fields of imported rows and the grouping of repeated
 * values.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using albeVel;
using Xunit;

namespace Tests
{
    public class RuleTests
    {
        static void WithSendForm(Action<FormSendFax> test)
        {
            // The previous user is saved so the finally block can put it back even when an
            // assertion inside fails.
            string user = WSSetting.strUser;
            WSSetting.strUser = "02088880001";
            try
            {
                Ui.Run(() =>
                {
                    // The form is disposed when the test body ends, even if it throws.
                    using (FormSendFax form = new FormSendFax("subject", "", "", ""))
                        test(form);
                });
            }
            finally { WSSetting.strUser = user; }
        }

        [Fact]
        public void FaxNumbersAreDigitsWithOneExtensionDashAfterTheSeventhCharacter()
        {
            WithSendForm(form =>
            {
                // Half-width and full-width commas both separate numbers, and an extension dash
                // may follow a prefix of seven characters, as in 0208888-1.
                Assert.True(form.NumsCheck("0208888000,02088880001-123，0208888-1"));
                // Empty, null and non-digit input are refused without any message being recorded.
                Assert.False(form.NumsCheck(""));
                Assert.False(form.NumsCheck(null));
                Assert.False(form.NumsCheck("0208888a001"));
                Assert.Empty(Ui.Messages);

                // Each pair holds a refused input and a fragment of the message it must produce.
                // The messages are cleared before each case so that one case cannot satisfy
                // another.
                var refused = new[]
                {
                    new[] { "02088880001,020888", "号码位数不对" },
                    new[] { "02088880001-", "不能位于末位" },
                    new[] { "02088880001-1-2", "是否多余" },
                    new[] { "020888-0001", "只能出现在分机号之前" },
                };
                foreach (string[] c in refused)
                {
                    Ui.Messages.Clear();
                    Assert.False(form.NumsCheck(c[0]), c[0]);
                    Assert.True(Ui.Said(c[1]), c[0]);
                }

                // Duplicates are found across both comma kinds, and also after the space before a
                // number.
                Assert.False((bool)Ui.Call(form, "NumsSameCheck", "02088880001,02088880002，02088880001"));
                Assert.False((bool)Ui.Call(form, "NumsSameCheck", "02088880001, 02088880001"));
                Assert.True((bool)Ui.Call(form, "NumsSameCheck", "02088880001,02088880002"));

                // The blank entry between the two commas is not counted, and the surrounding
                // spaces make no difference.
                Assert.Equal(new[] { 3, 2 }, (int[])Ui.Call(form, "NumbersCount", " 0044123,，0105551234,0033123 "));
                Assert.Equal(new[] { 0, 0 }, (int[])Ui.Call(form, "NumbersCount", ""));
            });
        }

        static object[] Reply(int count)
        {
            XmlDocument doc = new XmlDocument();
            // n is the last index, so the prefix counts down to 0 on the final element.
            int n = count - 1;
            // Fillers first, then the lines, each prefixed with its distance to the last index.
            return Enumerable.Range(0, count).Select(i =>
            {
                XmlElement e = doc.CreateElement("item");
                // For a count of 7 the only line is element 6, text 0line6; for 17, element 6 is
                // 10line6, so one-digit and two-digit prefixes are both covered.
                e.InnerText = i < 6 ? "filler" : (n - i) + "line" + i;
                return (object)e;
            }).ToArray();
        }

        [Fact]
        public void ServiceReplyLinesLoseTheirCountdownPrefix()
        {
            WithSendForm(form =>
            {
                string Trans(object o) => (string)Ui.Call(form, "TransJavaC", o);
                // Elements 6 to 16 of a 17-element reply, joined by CRLF.
                string expected = string.Join("\r\n", Enumerable.Range(6, 11).Select(i => "line" + i));
                Assert.Equal(expected, Trans(Reply(17)));
                Assert.Equal("line6", Trans(Reply(7)));
                // Six elements are all fillers and give empty text, as null does.
                Assert.Equal("", Trans(Reply(6)));
                Assert.Equal("", Trans(null));
            });
        }

        [Fact]
        public void ImportedRowsNeedNameFaxAndEmail()
        {
            // Keys 0, 2 and 3 are the name, fax and email columns of a row, as the failing cases
            // below show.
            Hashtable map = new Hashtable { { 0, 0 }, { 2, 4 }, { 3, 6 } };
            Assert.True(DictinaryIO.DictionaryInputCheck(new[] { "张三", "x", "0208888", "e@faxgate.example", "", "", "" }, map));
            // The same values in a six-element row are refused.
            Assert.False(DictinaryIO.DictionaryInputCheck(new[] { "张三", "x", "0208888", "e@faxgate.example", "", "" }, map));
            Assert.False(DictinaryIO.DictionaryInputCheck(new[] { "", "x", "0208888", "e@faxgate.example", "", "", "" }, map));
            Assert.False(DictinaryIO.DictionaryInputCheck(new[] { "张三", "x", "", "e@faxgate.example", "", "", "" }, map));
            Assert.False(DictinaryIO.DictionaryInputCheck(new[] { "张三", "x", "0208888", "", "", "", "" }, map));
            // A mapped column past the end of a short row is empty, not an error.
            Assert.False(DictinaryIO.DictionaryInputCheck(new[] { "张三", "x", "0208888", "", "", "", "" }, new Hashtable { { 0, 0 }, { 2, 4 }, { 8, 6 } }));
        }

        [Fact]
        public void RepeatedValuesAreGroupedByRow()
        {
            string[][] Rows(params string[] values) => values.Select(v => new[] { "name", v }).ToArray();
            // Each group lists the rows sharing a value in column 1, in order of first appearance:
            // a at rows 0 and 2, b at rows 1 and 4. The value c, seen once, forms no group.
            Assert.Equal(new[] { new[] { 0, 2 }, new[] { 1, 4 } }, DictinaryIO.FaxNumCheckRepeat(Rows("a", "b", "a", "c", "b"), 1));
            // A value seen three times yields one group of three rows.
            Assert.Equal(new[] { new[] { 1, 2, 3 } }, DictinaryIO.FaxNumCheckRepeat(Rows("x", "a", "a", "a"), 1));
            Assert.Empty(DictinaryIO.FaxNumCheckRepeat(Rows("a", "b", "c"), 1));
            // Null input gives null rather than an empty result.
            Assert.Null(DictinaryIO.FaxNumCheckRepeat(null, 1));
        }
    }
}
