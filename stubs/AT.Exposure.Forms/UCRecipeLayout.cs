// Stand-in for the recipe layout view control (AT.Exposure.Forms).
using System;
using System.Windows.Forms;

namespace AT.Exposure.Forms
{
    public partial class UCRecipeLayout : UserControl
    {
    }
}
