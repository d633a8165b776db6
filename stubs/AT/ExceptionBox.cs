// Stand-in for the maker's AT.ExceptionBox (framework): logs an exception and shows its message in a message box
// (kept in MessageService.LastMessage; with MessageService.Quiet only written to standard output).
using System;
using System.Windows.Forms;
using AT.Misc;

namespace AT
{
    public partial class ExceptionBox
    {
        public static void Show(Exception ex)
        {
            AT.Logging.Log.Error(typeof(ExceptionBox), ex);
            if (MessageService.Show("Exception", ex.Message))
                MessageBox.Show(ex.Message, ATX.Globalization.RX.GetString("AT.Global.Dialog.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
