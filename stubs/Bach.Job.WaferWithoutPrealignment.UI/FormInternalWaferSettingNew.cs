// Stand-in for the maker's Bach.Job.WaferWithoutPrealignment.UI.FormInternalWaferSettingNew.
using System;
using System.Collections.Generic;

namespace Bach.Job.WaferWithoutPrealignment.UI
{
    public partial class FormInternalWaferSettingNew : System.Windows.Forms.Form
    {
    }
}
