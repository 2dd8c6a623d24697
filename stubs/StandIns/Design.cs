// Stand-in for the Design HTML editor control library: the editor is a multi-line
// TextBox that shows (and lets the user edit) the HTML source as plain text.
using System.Drawing;
using System.Windows.Forms;

namespace Design
{
    public enum FontSize
    {
        One,
        Two,
        Normal,
        Four,
        Five,
        Six,
        Seven
    }

    public class Editor : UserControl
    {
        private readonly TextBox textBox;

        public Editor()
        {
            textBox = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                AcceptsTab = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = true,
                Dock = DockStyle.Fill
            };
            Controls.Add(textBox);
        }

        /// <summary>The HTML shown in the editor; get returns what the text box currently holds.</summary>
        public string DocumentText
        {
            get { return textBox.Text; }
            set { textBox.Text = value ?? ""; }
        }

        public string BodyHtml { get; set; }

        public string BodyText { get; set; }

        public Color EditorBackColor
        {
            get { return textBox.BackColor; }
            set { textBox.BackColor = value; }
        }

        public Color EditorForeColor
        {
            get { return textBox.ForeColor; }
            set { textBox.ForeColor = value; }
        }

        public FontSize FontSize { get; set; } = FontSize.Normal;

        public void Clear()
        {
            textBox.Clear();
        }
    }
}
