// Stand-in for the property grid text editor (AT.Products.Appearances).
using System;

namespace AT.Products.Appearances
{
    public partial class TextEditor
    {
    }
}
