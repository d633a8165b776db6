// Stand-in for the maker's AT.Logging.IOutputViewer (framework): a window that shows coloured output lines; the code
// calls no member through it.
namespace AT.Logging
{
    public partial interface IOutputViewer
    {
    }
}
