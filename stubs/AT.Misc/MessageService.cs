// Stand-in for the maker's AT.Misc.MessageService (framework): message boxes and a one-line input box.
// The last text shown is kept in LastMessage; with Quiet set (tests) the text goes to standard output instead
// of a dialog, AskQuestion answers QuietAnswer and ShowInputBox returns QuietInput.
using System;
using System.Drawing;
using System.Windows.Forms;
using ATX.Globalization;

namespace AT.Misc
{
    public partial class MessageService
    {
        public static string LastMessage;
        public static bool Quiet;
        public static bool QuietAnswer = true;
        public static string QuietInput;

        /// <summary>Keeps text as LastMessage; true when it must be shown in a dialog (not Quiet).</summary>
        internal static bool Show(string kind, string text)
        {
            LastMessage = text;
            if (Quiet) Console.WriteLine(kind + ": " + text);
            return !Quiet;
        }

        public static void ShowMessage(string message)
        {
            ShowMessage(message, RX.GetString("AT.Global.Dialog.Caption.Tips"));
        }

        public static void ShowMessage(string message, string caption)
        {
            if (Show("Message", message))
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarning(string message)
        {
            if (Show("Warning", message))
                MessageBox.Show(message, RX.GetString("AT.Misc.Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(string message)
        {
            if (Show("Error", message))
                MessageBox.Show(message, RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowErrorFormatted(string format, params object[] args)
        {
            ShowError(string.Format(format, args));
        }

        public static bool AskQuestion(string question)
        {
            return AskQuestion(question, RX.GetString("AT.Global.Dialog.Caption.Tips"));
        }

        /// <summary>True when the operator answers Yes.</summary>
        public static bool AskQuestion(string question, string caption)
        {
            if (!Show("Question", question)) return QuietAnswer;
            return MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>The text the operator typed, or null on Cancel.</summary>
        public static string ShowInputBox(string caption, string prompt, string defaultValue)
        {
            if (!Show("Input", prompt)) return QuietInput;
            using (Form form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                ClientSize = new Size(360, 110), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                Label label = new Label { Text = prompt, Location = new Point(10, 10), Size = new Size(340, 20) };
                TextBox text = new TextBox { Text = defaultValue, Location = new Point(10, 35), Size = new Size(340, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(190, 72) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 72) };
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }
    }
}
