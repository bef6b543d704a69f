// STAND-IN for the native camera layer (a device and its drivers, not rebuilt here): the native
// module's global functions and flag, under the names the plug-in calls.
using System;

/// <summary>
/// Global functions of the native module (stand-in).
/// </summary>
public static unsafe class Module1
{
    /// <summary>Global flag of the native module</summary>
    public static bool cv;

    /// <summary>Copies nSize bytes from pSrc to pDest</summary>
    public static void* memcpy(void* pDest, void* pSrc, uint nSize)
    {
        Buffer.MemoryCopy(pSrc, pDest, nSize, nSize);
        return pDest;
    }

    /// <summary>Camera control of the image chain set up last, null when none</summary>
    public static CLPKFCameraControlBase* GetActiveCameraControl_() { return SimSystem.Active; }

    /// <summary>Grabber of the image chain set up last, null when none</summary>
    public static CLPKFGrabberBase* GetActiveGrabber_() { return (CLPKFGrabberBase*)SimSystem.Active; }

    /// <summary>Interval in ms at which the file grabber loads the next image</summary>
    public static uint LPKFCGL_GetLoadIntervall(CLPKFFileGrabber* pGrabber) { return SimCamera.Of(pGrabber).LoadInterval; }

    /// <summary>Sets the interval in ms at which the file grabber loads the next image</summary>
    public static void LPKFCGL_SetLoadIntervall(CLPKFFileGrabber* pGrabber, uint nInterval) { SimCamera.Of(pGrabber).LoadInterval = nInterval; }

    /// <summary>Frame-drop counting supported</summary>
    public static bool hv(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).FrameDropSupported; }

    /// <summary>Frame-drop counting enabled</summary>
    public static bool hu(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).FrameDropEnabled; }

    /// <summary>Enables or disables frame-drop counting (only where supported)</summary>
    public static void ht(CLPKFGrabberBase* pGrabber, bool bEnable) { SimCamera.Of(pGrabber).EnableFrameDrop(bEnable); }

    /// <summary>Frames dropped while counting was enabled</summary>
    public static uint hr(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).FrameDropCount; }

    /// <summary>Resets the frame-drop count</summary>
    public static void hs(CLPKFGrabberBase* pGrabber) { SimCamera.Of(pGrabber).ResetFrameDrop(); }
}
