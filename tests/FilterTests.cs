/*
 * Tests FaxWordFilter against a temporary template and keyword list swapped into the global
 * settings. Both paths are restored in finally so later tests see the originals.
 */
using System.IO;
using albeVel;
using albeVel.Ad;
using Xunit;

namespace Tests
{
    public class FilterTests
    {
        [Fact]
        public void TemplateMatchesOnlyOnceEnoughKeywordsAreFound()
        {
            string template = Path.GetTempFileName(), filter = Path.GetTempFileName();
            string oldTemplate = galveLixSetting.strWordTemplate, oldFilter = galveLixSetting.strFilterPath;
            try
            {
                // The template contains two of the four keywords, so a threshold of 2 matches and
                // a threshold of 3 doesn't.
                File.WriteAllText(template, "本公司出售发票，另有代开业务。\r\nCall now!");
                File.WriteAllText(filter, "发票|代开|贷款|办证\r\n");
                galveLixSetting.strWordTemplate = template;
                galveLixSetting.strFilterPath = filter;
                Ui.Run(() =>
                {
                    FaxWordFilter two = new FaxWordFilter(2);
                    Assert.Contains("代开业务", two.WordText());
                    Assert.True(two.isMatched());

                    FaxWordFilter three = new FaxWordFilter(3);
                    three.WordText();
                    Assert.False(three.isMatched());

                    // The filter file is rewritten after the filters were built and the result
                    // follows the new content. Keyword order doesn't matter, and removing one
                    // found keyword leaves only one match, below the threshold.
                    File.WriteAllText(filter, "发票|贷款|办证|代开\r\n");
                    Assert.True(two.isMatched());
                    File.WriteAllText(filter, "贷款|办证|代开\r\n");
                    Assert.False(two.isMatched());

                    // Without the template's text nothing matches.
                    File.Delete(template);
                    FaxWordFilter none = new FaxWordFilter(1);
                    Assert.Equal("", none.WordText());
                    Assert.False(none.isMatched());
                });
            }
            finally
            {
                galveLixSetting.strWordTemplate = oldTemplate;
                galveLixSetting.strFilterPath = oldFilter;
                File.Delete(template);
                File.Delete(filter);
            }
        }
    }
}
