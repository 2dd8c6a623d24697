/*
 * Pulls the plain text of a Word template through Word automation and the clipboard, then checks
 * whether enough '|'-separated terms from a filter file occur in it. WordText must run before
 * isMatched, because isMatched searches the text that WordText caches in the instance. Until then
 * the cached text is empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;

namespace albeVel.Ad
{
   internal class FaxWordFilter
    {
       string strFilter = "";
       /// <summary>
       /// Number of filter terms that must be found before isMatched reports a match.
       /// </summary>
       int nMatch   = 0;
       string strWordText = "";
       
       public FaxWordFilter( int nMatch )
       {
           this.nMatch = nMatch;
       }

        public string WordText()
        {
            Word.ApplicationClass wordApp = new Word.ApplicationClass();
            Word.Document wordDoc         = null;
            
            object objTemplate            = galveLixSetting.strWordTemplate;

            object missing                = System.Reflection.Missing.Value;

            try
            {
                wordDoc = wordApp.Documents.Open(
                    ref objTemplate, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing);

                // Selects the whole document and copies it, which replaces whatever the clipboard
                // held, and then reads it back as Unicode text.
                wordDoc.ActiveWindow.Selection.WholeStory(); 
                
                wordDoc.ActiveWindow.Selection.Copy();
                IDataObject iData = Clipboard.GetDataObject();
                strWordText = iData.GetData(DataFormats.UnicodeText).ToString();
            }
            catch
            {
                // Any failure while opening or copying leaves empty text, so only empty filter
                // terms can then match.
                strWordText = "";
            }
            finally
            {
                // The document is closed without saving and Word is quit even after a failure, so
                // the template is left unchanged.
                object saveChanges      = Word.WdSaveOptions.wdDoNotSaveChanges;
                object outFormat        = Word.WdOriginalFormat.wdOriginalDocumentFormat;
                object routeDoc         = false;

                if (wordDoc != null)
                    ((Word._Document)wordDoc).Close(ref saveChanges, ref outFormat, ref routeDoc);
                wordApp.Quit(ref saveChanges, ref outFormat, ref routeDoc);
                GC.Collect();
            }

            return strWordText;
        }

        public bool isMatched()
        {
            StreamReader srStyle;
            try
            {
                srStyle = File.OpenText(galveLixSetting.strFilterPath);
                strFilter = srStyle.ReadLine();
                srStyle.Close();
            }
            catch
            {
                // If the filter file cannot be read, the result is false whatever the text holds.
                return false;
            }
            
            int   nMatched   = 0;
            bool  bMatched   = false;

            // Example: with nMatch 2, a filter line "a|b|c" and text containing "a" and "c", the
            // count goes 1, 1, 2, so the method returns true on "c".
            foreach (string filterText in strFilter.Split('|')) 
            {
                if (strWordText.Contains(filterText))
                     nMatched++;
                if( nMatched == nMatch ) 
                {
                     bMatched = true;
                     break;
                }
            }
            return bMatched;
        }
    }
}
