// Stand-in for Infragistics.Win.Misc.UltraPanel / UltraSplitter / UltraPopupControlContainer: standard Panel, Splitter and a drop-down host.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public partial class UltraPanel : Panel
    {
        // The designer adds the children to ClientArea: here that is the panel itself.
        public Panel ClientArea { get { return this; } }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public partial class UltraSplitter : Splitter
    {
        public int RestoreExtent { get; set; }

        // Collapsing hides the control this splitter sizes (the nearest one docked on the same side before it).
        public bool Collapsed
        {
            get { Control target = Target(); return target != null && !target.Visible; }
            set { Control target = Target(); if (target != null) target.Visible = !value; }
        }

        private Control Target()
        {
            if (Parent == null) return null;
            for (int i = Parent.Controls.GetChildIndex(this) + 1; i < Parent.Controls.Count; i++)
                if (Parent.Controls[i].Dock == Dock) return Parent.Controls[i];
            return null;
        }
    }

    // Shows PopupControl in a drop-down at a screen point.
    public partial class UltraPopupControlContainer : Component
    {
        private ToolStripDropDown dropDown;
        public UltraPopupControlContainer(IContainer container) { container.Add(this); }
        public Control PopupControl { get; set; }
        public bool IsDisplayed { get { return dropDown != null && dropDown.Visible; } }

        public void Show(Point location)
        {
            if (PopupControl == null) return;
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                Host(dropDown, PopupControl);
            }
            dropDown.Show(location);
        }

        // Takes control from its parent and hosts it, at its size, as the drop-down's item; the drop-down takes the
        // control's font, as under Mono a hosted control is shown in the drop-down's own.
        internal static void Host(ToolStripDropDown dropDown, Control control)
        {
            Size size = control.Size;
            dropDown.Font = control.Font;
            if (control.Parent != null) control.Parent.Controls.Remove(control);
            control.Visible = true;
            control.Location = Point.Empty;
            ToolStripControlHost host = new ToolStripControlHost(control) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty };
            // A host left behind by a drop-down built again must not dispose the control from its finalizer (Mono's does).
            System.GC.SuppressFinalize(host);
            dropDown.Items.Add(host);
        }

        public void Close()
        {
            if (dropDown != null) dropDown.Close();
        }
    }
}
