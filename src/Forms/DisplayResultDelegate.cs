/*
 * Callback type that hands over one FocusFrame result for display.
 */
using AT.Products;
using AT.Products.Arithmetic;
using AT.Alignment;

namespace AT.Workflow.Forms
{
    public delegate void DisplayResultDelegate(FocusFrame frame);
}
