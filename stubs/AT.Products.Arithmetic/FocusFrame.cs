// Stand-in for a focus frame (AT.Products.Arithmetic); only named by DisplayResultDelegate.
using System;

namespace AT.Products.Arithmetic
{
    public partial class FocusFrame
    {
    }
}
