/*
 * Names the selectable calibration items, valued 0 upward in declared order.
 */
namespace AT.Workflow.Forms
{
    public enum CalibrateItems
    {
        lensSize,
        pixelSize,
        distortion,
        camera_with_mask_orth,
        LCam_with_SCam_Degree,
        LCam_with_SCam_Offset,
        stage_zoom,
        Theta_with_XY_Offset,
        chunk_flatness,
    }
}
