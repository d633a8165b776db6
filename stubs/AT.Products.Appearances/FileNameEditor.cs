// Stand-in for the property grid file name editor (AT.Products.Appearances).
using System;

namespace AT.Products.Appearances
{
    public partial class FileNameEditor
    {
    }
}
