// Stand-in for the Microsoft Word automation library (Microsoft.Office.Interop.Word, plus the
// one Microsoft.Office.Core enum it uses): documents are read as plain text files, SaveAs writes
// the text back out, and Selection.Copy puts the text on the WinForms clipboard.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    /// <summary>Text encodings; the values are Windows code pages.</summary>
    public enum MsoEncoding
    {
        msoEncodingSimplifiedChineseGBK = 936
    }
}

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public enum WdOriginalFormat
    {
        wdWordDocument = 0,
        wdOriginalDocumentFormat = 1
    }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0
    }

    public interface Application
    {
        Documents Documents { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        private readonly Documents documents = new Documents();

        public Documents Documents { get { return documents; } }

        /// <summary>Nothing to release: there is no Word process behind this object.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }

        public void Quit() { }
    }

    public class Documents
    {
        /// <summary>
        /// Reads the file as text. Encoding, when given, is a code page (e.g. an MsoEncoding);
        /// otherwise a BOM is honoured, then strict UTF-8 is tried, then GBK (936).
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = FileName as string;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new COMException("This file could not be found. (" + path + ")", unchecked((int)0x800A1436));

            byte[] bytes = File.ReadAllBytes(path);
            System.Text.Encoding enc;
            string text;
            if (Encoding != null && Encoding != Missing.Value)
            {
                enc = Encoding as System.Text.Encoding ?? System.Text.Encoding.GetEncoding(Convert.ToInt32(Encoding));
                text = enc.GetString(bytes);
            }
            else
            {
                text = Decode(bytes, out enc);
            }
            return new DocumentClass(text, enc);
        }

        private static string Decode(byte[] b, out System.Text.Encoding enc)
        {
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
            {
                enc = System.Text.Encoding.UTF8;
                return enc.GetString(b, 3, b.Length - 3);
            }
            if (b.Length >= 2 && b[0] == 0xFF && b[1] == 0xFE)
            {
                enc = System.Text.Encoding.Unicode;
                return enc.GetString(b, 2, b.Length - 2);
            }
            if (b.Length >= 2 && b[0] == 0xFE && b[1] == 0xFF)
            {
                enc = System.Text.Encoding.BigEndianUnicode;
                return enc.GetString(b, 2, b.Length - 2);
            }
            try
            {
                enc = new UTF8Encoding(false, true);
                string s = enc.GetString(b);
                enc = new UTF8Encoding(false);
                return s;
            }
            catch (DecoderFallbackException)
            {
                enc = System.Text.Encoding.GetEncoding(936);
                return enc.GetString(b);
            }
        }
    }

    public interface _Document
    {
        Window ActiveWindow { get; }
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Document : _Document { }

    public class DocumentClass : Document
    {
        private readonly string text;
        private readonly System.Text.Encoding encoding;
        private readonly Window window;

        internal DocumentClass(string text, System.Text.Encoding encoding)
        {
            this.text = text;
            this.encoding = encoding;
            window = new Window(this);
        }

        internal string Text { get { return text; } }

        public Window ActiveWindow { get { return window; } }

        /// <summary>Writes the document's text to FileName in the encoding it was opened with.</summary>
        public void SaveAs(object FileName, object FileFormat)
        {
            File.WriteAllText((string)FileName, text, encoding);
        }

        /// <summary>Nothing to release; the source file is never written back.</summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Window
    {
        private readonly Selection selection;

        internal Window(DocumentClass doc)
        {
            selection = new Selection(doc);
        }

        public Selection Selection { get { return selection; } }
    }

    public class Selection
    {
        private readonly DocumentClass doc;
        private int start, length;

        internal Selection(DocumentClass doc)
        {
            this.doc = doc;
        }

        /// <summary>Selects the whole document text.</summary>
        public void WholeStory()
        {
            start = 0;
            length = doc.Text.Length;
        }

        /// <summary>Puts the selected text on the clipboard (needs an STA thread).</summary>
        public void Copy()
        {
            if (length == 0)
                throw new COMException("This command is not available because no text is selected.");
            Clipboard.SetDataObject(doc.Text.Substring(start, length), true);
        }
    }
}
