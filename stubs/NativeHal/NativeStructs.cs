// STAND-IN for the native camera layer (a device and its drivers, not rebuilt here): the native
// structs that the plug-in holds pointers to. Each struct is allocated in unmanaged memory by
// NativeHal and carries a handle to the simulated object behind it; the plug-in never reads it.
using System;

/// <summary>Image grabber of one simulated image chain.</summary>
public struct CLPKFGrabberBase { public IntPtr m_hState; }

/// <summary>Camera control of one simulated image chain.</summary>
public struct CLPKFCameraControlBase { public IntPtr m_hState; }

/// <summary>File grabber view of a grabber that plays an image file sequence.</summary>
public struct CLPKFFileGrabber { public IntPtr m_hState; }

/// <summary>MIL acquisition interface of a frame grabber.</summary>
public struct CLPKFMILImgAcqIF { public IntPtr m_hState; }

/// <summary>Pre-processing (mirror/rotate) stage of a grabber.</summary>
public struct CLPKFPreProcImage { public IntPtr m_hState; }

/// <summary>The list of image chains of the camera configuration.</summary>
public struct CLPKFCameraControlContainer { public IntPtr m_hState; }

/// <summary>Callback object of a camera control: the command callback's function pointer.</summary>
public struct CLPKFCameraCallbacks { public IntPtr m_pfnCommand; }

/// <summary>Callback object of a grabber: the error callback's function pointer.</summary>
public struct CLPKFGrabberCallbacks { public IntPtr m_pfnError; }

/// <summary>Input of the MIL grid calibration.</summary>
public struct BACalibInputData
{
    /// <summary>Distance of two grid marks in X (world units)</summary>
    public double fGridDistX;
    /// <summary>Distance of two grid marks in Y (world units)</summary>
    public double fGridDistY;
    /// <summary>Number of grid marks in X</summary>
    public int nMarkCountX;
    /// <summary>Number of grid marks in Y</summary>
    public int nMarkCountY;
    /// <summary>Angle offset of the grid (degrees)</summary>
    public double fAngleOffset;
}
