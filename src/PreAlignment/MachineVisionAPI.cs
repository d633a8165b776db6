/*
 * Declares P/Invoke entry points into the native MachineVision.dll for line fitting, dark-border
 * detection and dividing-line search on a raw image buffer. Each call takes a pointer to pixel
 * data with its width, height and stride. Callers therefore need an unsafe context and a buffer
 * that stays fixed for the whole call. Results come back as an int return value plus the ref
 * arguments.
 */
using System.Runtime.InteropServices;

namespace AT.Workflow.PreAlignment
{
    /// <summary>
    /// Holds only extern declarations; the native library is loaded when one of them is first
    /// called.
    /// </summary>
    class MachineVisionAPI
    {
        [DllImport("MachineVision.dll", EntryPoint = "FitOneLine")]
        public unsafe static extern int FitOneLine(byte* buffer, int width, int helght, int stride, float GaussSigma, int cannyLow,
            ref float A, ref float B, ref float C, ref int lineLocation, int showLineEnabled);

        [DllImport("MachineVision.dll", EntryPoint = "FitOneLineV2")]
        public unsafe static extern int FitOneLineV2(byte* pImageData, int width, int height, int stride, float fGaussSigma, int cannyLow,
            ref float A, ref float B, ref float C, ref int location, ref float fPointDensity, int showLineSwitch);

        [DllImport("MachineVision.dll", EntryPoint = "HasDarkBorder")]
        public unsafe static extern int HasDarkBorder(byte* pImageData, int width, int height, int stride, int grayThreshold, int minDarkBorderWidth);

        [DllImport("MachineVision.dll", EntryPoint = "FindDarkBorder")]
        public unsafe static extern int FindDarkBorder(byte* pImageData, int width, int height, int stride, int grayThres, int minDarkBorderWidth, int direction);

        [DllImport("MachineVision.dll", EntryPoint = "GetDividingLine")]
        public unsafe static extern int GetDividingLine(byte* pImageData, int width, int height, int stride, float fGaussSigma, int cannyLow, int direction,
            ref int middlePointX, ref int middlePointY, bool cannySwitch);
    }
}
