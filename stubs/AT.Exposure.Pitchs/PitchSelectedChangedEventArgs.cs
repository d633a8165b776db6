// Stand-in for the pitch selection change event data (AT.Exposure.Pitchs): the fields now selected.
using System;

namespace AT.Exposure.Pitchs
{
    public delegate void PitchSelectedChangedEventHandler(object sender, PitchSelectedChangedEventArgs e);

    public partial class PitchSelectedChangedEventArgs : EventArgs
    {
        public PitchSelectedChangedEventArgs(PitchField[] fields)
        {
            Fields = fields;
        }

        public PitchField[] Fields { get; private set; }
    }
}
