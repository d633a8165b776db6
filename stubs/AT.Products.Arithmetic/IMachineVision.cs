// Stand-in for the machine vision pattern engine interface (AT.Products.Arithmetic).
using System;
using System.Collections.Generic;
using System.Drawing;
using AT.Kernel;
using AT.Misc;

namespace AT.Products.Arithmetic
{
    public delegate void MatchingPatternEventHandler(MatchingPatternEventArgs args);

    public delegate void MatchedPatternEventHandler(MatchedPatternEventArgs args);

    public partial interface IMachineVision : IPlugin
    {
        event MatchingPatternEventHandler MatchingPattern;

        event MatchedPatternEventHandler MatchedPattern;

        /// <summary>Centre (pixels) of the pattern file's best match in the source image file.</summary>
        PointD PatternPosition(string patternFile, string sourceFile);

        PointD PatternPosition(Image pattern, Image source);

        List<PointD> MultiplePatternPosition(Image pattern, Image source);
    }

    public partial class MatchingPatternEventArgs : EventArgs
    {
    }

    public partial class MatchedPatternEventArgs : EventArgs
    {
    }
}
