// STAND-IN for the native camera layer (a device and its drivers, not rebuilt here): the flat
// native-style API that the plug-in calls. Every pointer leads to a simulated device (SimCamera),
// which computes its answers; nothing is canned.
using System;

/// <summary>
/// Native camera layer API (stand-in). Return codes: HAL_NOERR (0) or one of the HAL_ codes.
/// </summary>
public static unsafe class NativeHal
{
    #region return codes

    /// <summary>Success</summary>
    public const int HAL_NOERR = 0;
    /// <summary>The device does not support the parameter or function</summary>
    public const int HAL_NOT_SUPPORTED = 1;
    /// <summary>A value or index outside the device's range</summary>
    public const int HAL_OUT_OF_RANGE = 2;
    /// <summary>The call failed (no configuration, busy, camera taken by another chain)</summary>
    public const int HAL_FAILED = 3;
    /// <summary>The device did not answer in time</summary>
    public const int HAL_TIMEOUT = 4;
    /// <summary>The camera is unplugged</summary>
    public const int HAL_DISCONNECTED = 5;

    #endregion

    /// <summary>Camera parameters of a camera control</summary>
    public enum ECamParam
    {
        CP_FPS, CP_ACQMODE, CP_DIGITALGAIN, CP_APERTURE, CP_CONTRAST, CP_EXPOSURE, CP_WHITEBALANCE,
        CP_BACKLIGHTCOMP, CP_BACKLIGHTCOMP_ENABLE, CP_SHARPNESS, CP_GAMMACORR,
        CP_GAIN_RED, CP_GAIN_GREEN, CP_GAIN_BLUE, CP_ADGAIN, CP_ADOFFSET
    }

    /// <summary>Colour modes answered by GrabberGetColorMode</summary>
    public const int COLMODE_MONO8 = 1, COLMODE_RGB24 = 2;

    #region camera configuration

    /// <summary>Creates the simulated camera configuration and its container (once)</summary>
    public static int GALDELIOInitCameraConfigDll() { return SimSystem.InitConfig(); }

    /// <summary>True while the camera configuration exists</summary>
    public static bool GALDELIOCameraConfigIsInitialized() { return SimSystem.IsInitialized; }

    /// <summary>Frees the configuration: stops every device and drops all state</summary>
    public static void GALDELIODeInitCameraConfigDll() { SimSystem.DeInitConfig(); }

    /// <summary>The container of the configuration, null when it is not initialised</summary>
    public static CLPKFCameraControlContainer* GetCameraControlContainer() { return SimSystem.Container; }

    /// <summary>Number of image chains in the container</summary>
    public static uint CameraControlContainerGetCount(CLPKFCameraControlContainer* pContainer) { return SimSystem.Count(pContainer); }

    /// <summary>Name of the image chain at nIdx, null outside the range</summary>
    public static string CameraControlContainerGetName(CLPKFCameraControlContainer* pContainer, uint nIdx) { return SimSystem.Name(pContainer, nIdx); }

    /// <summary>Camera control of the named image chain, null for an unknown name; it becomes the active one</summary>
    public static CLPKFCameraControlBase* CameraControlContainerGetByName(CLPKFCameraControlContainer* pContainer, string strName) { return SimSystem.ByName(pContainer, strName); }

    #endregion

    #region camera control

    /// <summary>The grabber that belongs to the camera control</summary>
    public static CLPKFGrabberBase* CameraControlGetGrabber(CLPKFCameraControlBase* pCamCtrl) { return (CLPKFGrabberBase*)pCamCtrl; }

    /// <summary>Grabber channel the camera is connected to</summary>
    public static int CameraControlGetChannel(CLPKFCameraControlBase* pCamCtrl) { return SimCamera.Of(pCamCtrl).Channel; }

    /// <summary>Reads a parameter; HAL_NOT_SUPPORTED when the camera lacks it</summary>
    public static int CameraControlGetParam(CLPKFCameraControlBase* pCamCtrl, ECamParam eParam, double* pfValue, bool* pbAuto) { return SimCamera.Of(pCamCtrl).GetParam(eParam, pfValue, pbAuto); }

    /// <summary>Writes a parameter; HAL_NOT_SUPPORTED when the camera lacks it, HAL_OUT_OF_RANGE outside its range</summary>
    public static int CameraControlSetParam(CLPKFCameraControlBase* pCamCtrl, ECamParam eParam, double fValue, bool bAuto) { return SimCamera.Of(pCamCtrl).SetParam(eParam, fValue, bAuto); }

    /// <summary>Number of acquisition modes</summary>
    public static int CameraControlGetNumAcqModes(CLPKFCameraControlBase* pCamCtrl) { return SimCamera.Of(pCamCtrl).AcqModes.Length; }

    /// <summary>Name of acquisition mode nMode, null outside the range</summary>
    public static string CameraControlGetAcqModeName(CLPKFCameraControlBase* pCamCtrl, int nMode) { return SimCamera.Of(pCamCtrl).AcqModeName(nMode); }

    /// <summary>True when the camera brings its own (native) settings dialog</summary>
    public static bool CameraControlHasOwnSettingsDlg(CLPKFCameraControlBase* pCamCtrl) { return SimCamera.Of(pCamCtrl).HasOwnSettingsDlg; }

    /// <summary>Shows the camera's own settings dialog; HAL_NOT_SUPPORTED when it has none</summary>
    public static int CameraControlShowSettingsDlg(CLPKFCameraControlBase* pCamCtrl) { return SimCamera.Of(pCamCtrl).ShowSettingsDlg(); }

    /// <summary>True once the camera's own settings dialog has been shown</summary>
    public static bool CameraControlIsSettingsDlgShown(CLPKFCameraControlBase* pCamCtrl) { return SimCamera.Of(pCamCtrl).SettingsDlgShown; }

    #endregion

    #region callbacks

    /// <summary>Allocates a camera callback object for a command callback
    /// (void (int nCmdID, [U1] bool bCmdValue))</summary>
    public static CLPKFCameraCallbacks* NewCameraCallbacks(IntPtr pfnCommand) { return SimSystem.NewCameraCallbacks(pfnCommand); }

    /// <summary>Registers the callback object with the camera control (null unregisters)</summary>
    public static int CameraControlSetCallbacks(CLPKFCameraControlBase* pCamCtrl, CLPKFCameraCallbacks* pCallbacks) { SimCamera.Of(pCamCtrl).CameraCallbacks = pCallbacks; return HAL_NOERR; }

    /// <summary>Allocates a grabber callback object for an error callback
    /// (void (int nEventType, char* pszFaultTime, int nFaultCode, char* pszFaultDescription))</summary>
    public static CLPKFGrabberCallbacks* NewGrabberCallbacks(IntPtr pfnError) { return SimSystem.NewGrabberCallbacks(pfnError); }

    /// <summary>Registers the callback object with the grabber (null unregisters)</summary>
    public static int GrabberSetCallbacks(CLPKFGrabberBase* pGrabber, CLPKFGrabberCallbacks* pCallbacks) { SimCamera.Of(pGrabber).GrabberCallbacks = pCallbacks; return HAL_NOERR; }

    /// <summary>Unregisters and frees a camera callback object</summary>
    public static void delete(CLPKFCameraCallbacks* pCallbacks) { SimSystem.Delete(pCallbacks); }

    /// <summary>Unregisters and frees a grabber callback object</summary>
    public static void delete(CLPKFGrabberCallbacks* pCallbacks) { SimSystem.Delete(pCallbacks); }

    #endregion

    #region grabber

    /// <summary>True while the grabber's device is set up</summary>
    public static bool GrabberIsInitialized(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).Initialized; }

    /// <summary>Number of grabber channels</summary>
    public static int GrabberGetNumChannels(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).NumChannels; }

    /// <summary>Channel the grabber acquires from</summary>
    public static int GrabberGetActiveChannel(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).ActiveChannel; }

    /// <summary>Switches the channel; HAL_OUT_OF_RANGE for an unknown one</summary>
    public static int GrabberSetActiveChannel(CLPKFGrabberBase* pGrabber, int nChannel) { return SimCamera.Of(pGrabber).SetActiveChannel(nChannel); }

    /// <summary>True when the image of channel nChannel comes rotated by 180 degrees</summary>
    public static bool GrabberIsImgRotated(CLPKFGrabberBase* pGrabber, int nChannel) { return SimCamera.Of(pGrabber).IsRotated(nChannel); }

    /// <summary>Full frame size</summary>
    public static int GrabberGetGrabSize(CLPKFGrabberBase* pGrabber, int* pnWidth, int* pnHeight) { return SimCamera.Of(pGrabber).GetGrabSize(pnWidth, pnHeight); }

    /// <summary>Region of interest</summary>
    public static int GrabberGetROI(CLPKFGrabberBase* pGrabber, int* pnOffsX, int* pnOffsY, int* pnWidth, int* pnHeight) { return SimCamera.Of(pGrabber).GetROI(pnOffsX, pnOffsY, pnWidth, pnHeight); }

    /// <summary>Sets the region of interest; HAL_OUT_OF_RANGE when it leaves the frame</summary>
    public static int GrabberSetROI(CLPKFGrabberBase* pGrabber, int nOffsX, int nOffsY, int nWidth, int nHeight) { return SimCamera.Of(pGrabber).SetROI(nOffsX, nOffsY, nWidth, nHeight); }

    /// <summary>Bytes per pixel of the frames</summary>
    public static int GrabberGetBytesPerPixel(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).BytesPerPixel; }

    /// <summary>Colour mode of the frames (COLMODE_)</summary>
    public static int GrabberGetColorMode(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).ColorMode; }

    /// <summary>Grabs one frame and waits for it; null on timeout or when unplugged</summary>
    public static byte* GrabberSnap(CLPKFGrabberBase* pGrabber, bool bSnapOnDemand, int nTimeoutMs) { return SimCamera.Of(pGrabber).Snap(); }

    /// <summary>Starts grabbing one frame; the snap-ready event is signalled when it is there</summary>
    public static int GrabberSnapAsync(CLPKFGrabberBase* pGrabber, bool bSnapOnDemand) { return SimCamera.Of(pGrabber).SnapAsync(); }

    /// <summary>Registers the event (a raw OS handle) signalled for each finished frame</summary>
    public static int GrabberSetSnapReadyEvent(CLPKFGrabberBase* pGrabber, void* hEvent) { return SimCamera.Of(pGrabber).SetSnapReadyEvent((IntPtr)hEvent); }

    /// <summary>Registers the event (a raw OS handle) signalled when continuous acquisition needs the next frame</summary>
    public static void GrabberSetStartNextSnapEvent(CLPKFGrabberBase* pGrabber, void* hEvent) { SimCamera.Of(pGrabber).SetStartNextSnapEvent((IntPtr)hEvent); }

    /// <summary>The newest frame (it counts as fetched), null when there is none</summary>
    public static byte* GrabberGetLastBuffer(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).GetLastBuffer(); }

    /// <summary>Number of the newest frame, 0 before the first</summary>
    public static uint GrabberGetLastFrameNumber(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).LastFrameNumber; }

    /// <summary>Starts continuous acquisition at the device's frame rate</summary>
    public static int GrabberStartContinuousAcq(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).StartContinuous(); }

    /// <summary>Stops continuous acquisition; HAL_TIMEOUT when the acquisition thread does not end</summary>
    public static int GrabberStopContinuousAcq(CLPKFGrabberBase* pGrabber, bool bAbort) { return SimCamera.Of(pGrabber).StopContinuous(); }

    /// <summary>True while continuous acquisition runs</summary>
    public static bool GrabberIsContinuousAcqRunning(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).ContinuousRunning; }

    /// <summary>True while continuous acquisition is suspended</summary>
    public static bool GrabberIsContinuousAcqSuspended(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).ContinuousSuspended; }

    /// <summary>Priority of the acquisition thread (-2 lowest .. 2 highest); HAL_OUT_OF_RANGE otherwise</summary>
    public static int GrabberSetContinuousAcqThreadPriority(CLPKFGrabberBase* pGrabber, int nPriority) { return SimCamera.Of(pGrabber).SetThreadPriority(nPriority); }

    /// <summary>The pre-processing stage of the grabber</summary>
    public static CLPKFPreProcImage* GrabberGetPreProcImage(CLPKFGrabberBase* pGrabber) { return (CLPKFPreProcImage*)pGrabber; }

    /// <summary>The file grabber view, null when the grabber does not play files</summary>
    public static CLPKFFileGrabber* GrabberGetFileGrabber(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).IsFileGrabber ? (CLPKFFileGrabber*)pGrabber : null; }

    /// <summary>The MIL acquisition interface, null when the grabber has none</summary>
    public static CLPKFMILImgAcqIF* GrabberGetMILImgAcqIF(CLPKFGrabberBase* pGrabber) { return SimCamera.Of(pGrabber).HasMIL ? (CLPKFMILImgAcqIF*)pGrabber : null; }

    #endregion

    #region pre-processing

    /// <summary>Mirror/rotate mode: 0 none, 1 mirror at the vertical axis, 2 mirror at the horizontal
    /// axis, 3 rotate 90 (clockwise), 4 rotate 180, 5 rotate 270, 6 rotate 90 and mirror at the
    /// vertical axis, 7 rotate 90 and mirror at the horizontal axis</summary>
    public static int PreProcGetMirrorAndRotate(CLPKFPreProcImage* pPreProc) { return SimCamera.Of(pPreProc).MirrorAndRotate; }

    /// <summary>Sets the mirror/rotate mode; HAL_OUT_OF_RANGE outside 0..7</summary>
    public static int PreProcSetMirrorAndRotate(CLPKFPreProcImage* pPreProc, int nMode) { return SimCamera.Of(pPreProc).SetMirrorAndRotate(nMode); }

    /// <summary>Mirrors/rotates a frame of the grabber into the stage's own buffer and returns it</summary>
    public static byte* PreProcProcessImage(CLPKFPreProcImage* pPreProc, byte* pImage) { return SimCamera.Of(pPreProc).Process(pImage); }

    /// <summary>Size of the images PreProcProcessImage returns for the current mode</summary>
    public static int PreProcGetImageSize(CLPKFPreProcImage* pPreProc, int* pnWidth, int* pnHeight) { return SimCamera.Of(pPreProc).GetProcessedSize(pnWidth, pnHeight); }

    #endregion

    #region DirectShow

    /// <summary>Number of attached USB cameras, 0 for a grabber that is no DirectShow grabber</summary>
    public static int DSGetCameraCount(CLPKFGrabberBase* pGrabber) { return SimSystem.DSCount(SimCamera.Of(pGrabber)); }

    /// <summary>Friendly name of USB camera nIdx, null outside the range</summary>
    public static string DSGetFriendlyName(CLPKFGrabberBase* pGrabber, int nIdx) { return SimSystem.DSName(SimCamera.Of(pGrabber), nIdx); }

    /// <summary>Selects USB camera nIdx for this grabber; HAL_OUT_OF_RANGE outside the range,
    /// HAL_FAILED when another grabber holds it</summary>
    public static int DSSelectCam(CLPKFGrabberBase* pGrabber, int nIdx) { return SimSystem.DSSelect(SimCamera.Of(pGrabber), nIdx); }

    /// <summary>Releases the selected USB camera</summary>
    public static int DSDeSelectCam(CLPKFGrabberBase* pGrabber) { return SimSystem.DSDeSelect(SimCamera.Of(pGrabber)); }

    /// <summary>True when this grabber holds a USB camera</summary>
    public static bool DSIsCamSelected(CLPKFGrabberBase* pGrabber) { return SimSystem.DSSelected(SimCamera.Of(pGrabber)) >= 0; }

    /// <summary>Friendly name of the selected USB camera, "" when none</summary>
    public static string DSGetActFriendlyName(CLPKFGrabberBase* pGrabber) { return SimSystem.DSName(SimCamera.Of(pGrabber), SimSystem.DSSelected(SimCamera.Of(pGrabber))) ?? ""; }

    #endregion

    #region MIL

    /// <summary>Grid calibration: the marks of pInput span the image of nWidth x nHeight pixels.
    /// Gives the world units per pixel in X and Y and the grid angle; HAL_OUT_OF_RANGE for a grid
    /// of fewer than two marks or a distance not above 0, HAL_FAILED without an image</summary>
    public static int MILCalibrate(CLPKFMILImgAcqIF* pMil, byte* pImage, int nWidth, int nHeight, BACalibInputData* pInput,
        double* pfFactorX, double* pfFactorY, double* pfAngle)
    { return SimCamera.Of(pMil).Calibrate(pImage, nWidth, nHeight, pInput, pfFactorX, pfFactorY, pfAngle); }

    #endregion

    #region device side

    /// <summary>Device side: the camera of the named image chain is unplugged. It delivers no more
    /// frames and the grabber's error callback is called with fault code 31.</summary>
    public static int DeviceUnplug(string strImgChainName) { return SimSystem.Unplug(strImgChainName); }

    #endregion
}
