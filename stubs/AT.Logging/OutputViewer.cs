// Stand-in for the maker's AT.Logging.OutputViewer (framework): a read-only text box of coloured output, at most MaxLens lines.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AT.Logging
{
    public partial class OutputViewer : UserControl, IOutputViewer
    {
        private readonly RichTextBox text = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = SystemColors.Window };

        public OutputViewer()
        {
            Controls.Add(text);
        }

        public int MaxLens { get; set; } = 1000;

        public void WriteLine(string message, Color color)
        {
            Write(message + Environment.NewLine, color);
        }

        public void Write(string message, Color color)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, Color>(Write), message, color);
                return;
            }
            if (text.Lines.Length > MaxLens)
            {
                text.Select(0, text.GetFirstCharIndexFromLine(text.Lines.Length - MaxLens));
                text.ReadOnly = false;
                text.SelectedText = "";
                text.ReadOnly = true;
            }
            text.SelectionStart = text.TextLength;
            text.SelectionColor = color;
            text.AppendText(message);
            text.ScrollToCaret();
        }
    }
}
