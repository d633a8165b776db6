// Stand-in for the device enumerations of AT.Products.Devices (PLC outputs and commands, lamp and camera selectors).
using System;

namespace AT.Products.Devices
{
    public enum SwitchDevice
    {
        RedLight,
        Yellowlight,
        GreenLight,
        Buzzer,
        Electromagnet,
        Voice,
        Light,
        BeginInspect,
        LotCompleteTowerLight,
        LotFinishedAlarm,
        KeyenceEmptyPanelCleanProtectDoor
    }

    public enum SwitchDeviceStatus
    {
        Close,
        Open
    }

    public enum PLCCmdCode
    {
        SetDFStageCord,
        DFStageMove,
        RegLot1Wafer_OFF,
        RegLot2Wafer_OFF
    }

    public enum SystemStatusEnum
    {
        Inactive,
        Idle,
        Normal,
        Inspection
    }

    public enum Reflection_FieldType
    {
        BF,
        DF,
        BrightField = BF,
        DarkField = DF
    }

    public enum Lamp530State
    {
        OK,
        Open,
        NormalLight,
        MV_THORLAB
    }

    /// <summary>The "#lluminationType" selector of the illumination lamps.</summary>
    public enum IluminationType
    {
        CoaxialRefl = 0,
        CoaxialTrans = 1,
        RingSpotRefl = 2,
        DarkFiledRefl = 3
    }

    public enum LuminationType
    {
        Reflection_Lamp = 0,
        Trans_Lamp = 1,
        ReflexLight = 2,
        TransPartLight = 3
    }

    /// <summary>The "#camType" selector of the line cameras.</summary>
    public enum CamType
    {
        LineCamera,
        LineCamera3D,
        TwoD,
        ThreeD,
        Pic,
        Pic3D,
        Frontcam
    }

    public enum CamScanDirection
    {
        X_Positive,
        X_Negative
    }
}
