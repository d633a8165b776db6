// Stand-in for the maker's AT.Logging.IOutputViewer (framework): a window that shows coloured output lines.
using System.Drawing;

namespace AT.Logging
{
    public partial interface IOutputViewer
    {
        void WriteLine(string message, Color color);
    }
}
