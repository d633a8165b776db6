// Stand-in for Infragistics.Win.UltraWinEditors.EditorButton: a keyed button beside an editor that raises EditorButtonClick.
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class EditorButton
    {
        public EditorButton(string key) { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Only stored; Infragistics draws the button by it.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool Visible { get; set; } = true;
    }

    public partial class EditorButtonsCollection : List<EditorButton>
    {
    }

    public partial class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button, object context) { Button = button; Context = context; }
        public EditorButton Button { get; }
        public object Context { get; }
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
}
