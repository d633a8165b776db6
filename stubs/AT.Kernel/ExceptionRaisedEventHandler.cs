// Stand-in for the maker's AT.Kernel.ExceptionRaisedEventHandler (framework): a worker reports an exception to its owner.
namespace AT.Kernel
{
    public delegate void ExceptionRaisedEventHandler(object sender, ExceptionRaisedEventArgs e);
}
