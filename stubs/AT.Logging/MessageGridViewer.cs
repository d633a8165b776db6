// Stand-in for the maker's AT.Logging.MessageGridViewer (framework): a grid of time-stamped messages.
using System;
using System.Windows.Forms;

namespace AT.Logging
{
    public partial class MessageGridViewer : UserControl
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public MessageGridViewer()
        {
            grid.Columns.Add("Time", "Time");
            grid.Columns.Add("Message", "Message");
            grid.Columns[0].FillWeight = 20;
            Controls.Add(grid);
        }

        public void WriteMessage(ref string message)
        {
            WriteMessage(DateTime.Now.ToString("HH:mm:ss.fff"), ref message);
        }

        public void WriteMessage(string time, ref string message)
        {
            if (InvokeRequired)
            {
                string text = message;
                BeginInvoke(new Action(() => WriteMessage(time, ref text)));
                return;
            }
            grid.Rows.Add(time, message);
        }

        public void ScrollToEnd()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ScrollToEnd));
                return;
            }
            if (grid.Rows.Count > 0) grid.FirstDisplayedScrollingRowIndex = grid.Rows.Count - 1;
        }
    }
}
