// Stand-in for the recipe enumerations of the product set-up recipe (AT.Exposure.Recipes).
using System;

namespace AT.Exposure.Recipes
{
    /// <summary>The inspection process of a recipe.</summary>
    public enum InspectCraft
    {
        Front = 0,
        Under = 1,
        Threed = 2,
        D2D_3D,
        Pic3D,
        AAInspect,
        PositiveSilicon,
        PreFilmDim,
        PreFilmCriticallyDim
    }

    /// <summary>How the wafer is scanned; 2 (Line_Picture) is the unpatterned wafer.</summary>
    public enum Wafer_InspectMode
    {
        InspectWafer = 0,
        PerStrip = 1,
        Line_Picture = 2,
        InspectMode_2DScan,
        FaStripDieDefect,
        Backside
    }

    public enum FocusMode
    {
        AF = 0,
        HardWareAutoFocus = 1,
        SoftWareAutofocus = 2
    }

    public enum enInspectSpeed
    {
        Low,
        Normal,
        High
    }

    public enum WaferStyle
    {
        Wafer2,
        Wafer3,
        Wafer_4,
        Wafer5,
        Wafer6,
        Wafer8,
        Wafer12
    }

    /// <summary>The set-up step a recipe has reached; only a recipe at ST8_Finished can be run.</summary>
    public enum enSetup_Steps
    {
        WaferLayout = 0,
        ST8_Finished = 8
    }

    public enum RecipeWorkMode
    {
        Normal
    }
}
