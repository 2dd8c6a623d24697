/*
 * Drives Microsoft Word through COM for two jobs: reading a document's plain text, and converting
 * an HTML file to a Word .doc file. Each call starts its own Word instance and quits it in a
 * finally block. Missing or empty paths end the call before Word is started. A failed conversion
 * is retried once. If Word cannot be quit, KillProcess ends every WINWORD process except those
 * that were already running when the conversion began.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Office.Interop.Word;

namespace albeVel
{
    class HtmlToDoc
    {
        /// <summary>
        /// Static, so one flag is shared by every call in the process, not kept per thread.
        /// </summary>
        static bool isRecursive = false;

        /// <summary>
        /// Gets the text by selecting the whole document in Word, copying it, and reading the
        /// Unicode text back from the Windows clipboard. This replaces whatever the clipboard held
        /// before, and the calling thread must be STA to use Clipboard.
        /// </summary>
        public static string WordText(string strPath)
        {
            string wordText = "";

            if (!File.Exists(strPath))
            {
                return "";
            }

            Microsoft.Office.Interop.Word.ApplicationClass word = new Microsoft.Office.Interop.Word.ApplicationClass();
            object file = strPath;

            // Missing.Value fills every optional COM parameter that Word should leave at its
            // default.
            object nullobj = System.Reflection.Missing.Value;

            Microsoft.Office.Interop.Word.Document doc = null;

            try
            {
                doc = word.Documents.Open(ref file, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj, ref nullobj);

                doc.ActiveWindow.Selection.WholeStory();

                doc.ActiveWindow.Selection.Copy();

                System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();

                // If the clipboard holds no Unicode text, GetData returns null and ToString
                // throws; the catch turns that into an empty result.
                wordText = data.GetData(System.Windows.Forms.DataFormats.UnicodeText).ToString();
            }
            catch
            {
                // The finally block still runs before this return, so Word is closed on failure
                // too.
                return "";
            }
            finally
            {
                // In every path, including a successful read, the document is closed without
                // saving and Word is quit.
                object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
                object originalFormat = WdOriginalFormat.wdWordDocument;
                object falseObj = false;

                if (doc != null)
                    ((_Document)doc).Close(ref saveChanges, ref originalFormat, ref falseObj);
                word.Quit(ref saveChanges, ref originalFormat, ref falseObj);
            }

            GC.Collect();

            return wordText;
        }


        public static void HtmltoDoc(string strSrcPath, string strDestPath)
        {

            // A null or empty path makes the call a no-op, and no Word instance is started.
            if (strSrcPath == null || strDestPath == null)
                return;

            if (strSrcPath == "" || strDestPath == "")
                return;

            // Word processes already running belong to the user; only one started here is ever
            // closed or killed.
            Process[] procsUser = Process.GetProcessesByName("WINWORD");

            ApplicationClass appWord = new Microsoft.Office.Interop.Word.ApplicationClass();
            Type objType = appWord.GetType();

            // 打开Word文档
            object srcPath = strSrcPath;
            // Passed as the Encoding argument of Documents.Open, so the HTML source is read as
            // Simplified Chinese GBK.
            object objOpt = Microsoft.Office.Core.MsoEncoding.msoEncodingSimplifiedChineseGBK;
            object objNull = System.Reflection.Missing.Value;

            try
            {
                Microsoft.Office.Interop.Word.Document htmlDoc = appWord.Documents.Open(ref srcPath, ref objNull, ref objNull, ref objNull,
                                       ref objNull, ref objNull, ref objNull, ref objNull, ref objNull, ref objNull,
                                       ref objOpt, ref objNull, ref objNull, ref objNull, ref objNull, ref objNull);
                Type objDocType = htmlDoc.GetType();
                // Any existing file at the destination is deleted before saving.
                if (File.Exists(strDestPath))
                    File.Delete(strDestPath);
                // SaveAs is called late-bound with only a file name and a format; wdFormatDocument
                // writes the binary Word .doc format.
                objDocType.InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, htmlDoc, new object[] { strDestPath, WdSaveFormat.wdFormatDocument });
            }
            catch
            {
                // A failed open or save is retried once. isRecursive marks the retry, so a second
                // failure resets the flag and is passed to the caller instead of recursing again.
                if (isRecursive)
                {
                    isRecursive = false;
                    throw;
                }
                else
                {
                    isRecursive = true;
                    // The retry starts its own Word instance. This call's finally block still
                    // quits the outer instance afterwards.
                    HtmltoDoc(strSrcPath, strDestPath);
                    isRecursive = false;
                }
            }
            finally
            {
                try
                {
                    // If Quit fails, every Word process but the user's is killed so no hidden
                    // instance is left running.
                    objType.InvokeMember("Quit", BindingFlags.InvokeMethod, null, appWord, null);
                }
                catch
                {
                    KillProcess("WINWORD", procsUser);
                }
            }
        }


        /// <summary>
        /// 关闭指定进程
        /// </summary>
        /// <param name="processName">进程名称，不带.EXE</param>
        /// <param name="procsKeep">不关闭的进程</param>
        protected static void KillProcess(string processName, Process[] procsKeep)
        {
            //得到所有打开的进程 
            try
            {
                // Any error while listing or ending processes is rethrown as a new Exception with
                // an empty message and the original as InnerException. When called from
                // HtmltoDoc's finally block, it reaches that method's caller.
                Process[] arrayProcess = Process.GetProcessesByName(processName);
                foreach (Process proc in arrayProcess)
                {
                    // Processes are matched by Id. Each one not kept is first asked to close its
                    // main window, and is killed only if CloseMainWindow returns false.
                    if (Array.Exists(procsKeep, p => p.Id == proc.Id))
                        continue;
                    if (proc.CloseMainWindow() == false)
                    {
                        proc.Kill();
                    }
                }
            }
            catch (System.Exception ex)
            {
                //若有错误则抛出，由整个过程后面捕获处理。
                throw new System.Exception("", ex);
            }
        }

    }
}
