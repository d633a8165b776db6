// Stand-in for the maker's AT.Misc.ThreadMessageBox (framework): a message box a worker thread can show (OK/Cancel).
using System.Windows.Forms;

namespace AT.Misc
{
    public partial class ThreadMessageBox
    {
        private readonly bool topMost;
        private readonly bool canCancel;

        public ThreadMessageBox(bool topMost, bool canCancel)
        {
            this.topMost = topMost;
            this.canCancel = canCancel;
        }

        public DialogResult ShowMessage(string message)
        {
            using (Form owner = new Form { TopMost = topMost })
                return MessageBox.Show(owner, message, ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Tips"),
                    canCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
