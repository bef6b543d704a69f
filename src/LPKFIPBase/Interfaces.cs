using System;

namespace LPKFIPBase
{
    /// <summary>
    /// A plug-in of the imaging host
    /// </summary>
    public interface IImagingPlugin
    {
        /// <summary>The object implementing pType, null when there is none</summary>
        object GetInterface(Type pType);
    }

    /// <summary>
    /// Init/DeInit contract of a plug-in
    /// </summary>
    public interface IImagingInitPlugin : IImagingPlugin
    {
        /// <summary>Reports the end of an initialization with its errors</summary>
        delegate void InitReadyDelegate(IErrorContainer pErrCont);

        void Init(object parameter);
        void StartInit(object parameter);
        void DeInit();
        event InitReadyDelegate OnInitReady;
        string RoleName { get; set; }
        int InstanceIndex { get; set; }
    }

    /// <summary>
    /// Init contract with the event registration signal
    /// </summary>
    public interface IImagingInitPluginExt : IImagingInitPlugin
    {
        /// <summary>Signals that events may be registered</summary>
        delegate void ReadyForEventRegistration();

        event ReadyForEventRegistration OnReadyForEventRegistration;
    }

    /// <summary>
    /// Reads the init data of a plug-in
    /// </summary>
    public interface IImagingInitDataReader
    {
        object Read();
        int InstanceIndex { get; set; }
    }

    /// <summary>
    /// Image acquisition of an image chain
    /// </summary>
    public interface IImgAcquisition
    {
        /// <summary>State of the acquisition</summary>
        enum EAcqState { ACQ_FREE, ACQ_CONTINOUS }

        /// <summary>Pixel format of the images</summary>
        enum EImgChainColorMode { IC_COL_MODE_UNKNOWN, IC_COL_MODE_MONO8, IC_COL_MODE_RGB24 }

        /// <summary>An image is ready (null and errors on failure)</summary>
        delegate void SnapReady(IntPtr pImg, int nWidth, int nHeight, int nBytesPerPixel, EImgChainColorMode eColorMode, IErrorContainer pErrCont);

        /// <summary>A frame of the continuous acquisition is ready</summary>
        delegate void ContinousAcqFrameReady(IImgAcquisition pImgAcq);

        /// <summary>The acquisition state changed</summary>
        delegate void AcqStateChanged(EAcqState eState);

        int BytesPerPixel { get; }
        EImgChainColorMode ColorMode { get; }
        bool ContinousAcqRuns { get; }
        bool IsImgRotated { get; }
        bool IsSnapODSupported { get; }
        int GetGrabRect(ref int nOffsX, ref int nOffsY, ref int nWidth, ref int nHeight);
        IntPtr GetLastBufferSynced(int nTimeout, bool bDoPreProc);
        int GetROI(ref int nOffsX, ref int nOffsY, ref int nSizeX, ref int nSizeY);
        int SetROI(int nOffsX, int nOffsY, int nSizeX, int nSizeY);
        int SnapAsync(bool bSnapOnDemand);
        IntPtr WaitForSnap(bool bDoPreProc);
    }

    /// <summary>
    /// Camera parameters of an image chain; each call answers CAMCTRL_NOERR or a CAMCTRL_ code
    /// </summary>
    public interface IAcqSourceControl
    {
        /// <summary>Asks the host to set the lighting</summary>
        delegate int LightingDelegate(double fLighting);

        int GetFps(ref double fFps);
        int SetFps(double fFps);
        int GetAcqMode(ref int nMode);
        int SetAcqMode(int nMode);
        int NumAcqModes { get; }
        string get_AcqModeName(int nMode);
        int GetDigitalGain(ref int nGain);
        int SetDigitalGain(int nGain);
        int GetAperture(ref double fAperture);
        int SetAperture(double fAperture);
        int GetContrast(ref int nContrast);
        int SetContrast(int nContrast);
        int GetExposure(ref int nExposure, ref bool bAuto);
        int SetExposure(int nExposure, bool bAuto);
        int GetWhiteBalance(ref int nWhiteBalance, ref bool bAuto);
        int SetWhiteBalance(int nWhiteBalance, bool bAuto);
        int GetBacklightCompOffset(ref int nOffset, ref bool bAuto, ref bool bEnabled);
        int SetBacklightCompOffset(int nOffset, bool bAuto, bool bEnabled);
        int GetSharpness(ref int nSharpness);
        int SetSharpness(int nSharpness);
        int GetGammaCorr(ref int nGammaCorr);
        int SetGammaCorr(int nGammaCorr);
        int GetGainRGB(ref IPRGB oGain);
        int SetGainRGB(IPRGB oGain);
        int raise_SetLightingRequest(double fLighting);
    }

    /// <summary>
    /// A complete image chain
    /// </summary>
    public interface IImgChain : IImgAcquisition, IAcqSourceControl
    {
        void LockAccess();
        void ReleaseAccess();
        int MirrorAndRotate { get; set; }
    }

    /// <summary>
    /// AD converter settings of an analog frame grabber
    /// </summary>
    public interface IAnalogGrabberSettings
    {
        bool ADGainSupported { get; }
        int ADGain { get; set; }
        bool ADOffsetSupported { get; }
        int ADOffset { get; set; }
    }

    /// <summary>
    /// The camera settings dialog
    /// </summary>
    public interface ICamCtrlSettingsDlg
    {
        void OpenSettingsDlg(object ParentWindow);
        void CloseSettingsDlg();
    }

    /// <summary>
    /// Control of a file grabber
    /// </summary>
    public interface IFileGrabControl
    {
        /// <summary>Interval in ms at which the next image file is loaded</summary>
        uint LoadIntervall { get; set; }
    }

    /// <summary>
    /// Counting of dropped frames
    /// </summary>
    public interface IFramedropCounting
    {
        bool IsFrameDropCountingSupported { get; }
        bool FrameDropCountingEnabled { get; set; }
        uint FrameDropCount { get; }
        void ResetFrameDropCount();
    }

    /// <summary>
    /// Externally triggered acquisition
    /// </summary>
    public interface ITriggeredImgAcq
    {
    }

    /// <summary>
    /// Selection of a DirectShow (USB) camera
    /// </summary>
    public interface IDirectShowCamInfo
    {
        string ActFriendlyName { get; }
        int CameraCount { get; }
        string get_FriendlyName(int nIdx);
        bool IsCamSelected();
        int SelectCam(int nIdx);
        int DeSelectCam();
        void OpenCamSelectDlg(object ParentWindow);
    }

    /// <summary>
    /// Marks an image chain acquiring through MIL
    /// </summary>
    public interface IImgAcqMILHelper
    {
    }

    /// <summary>
    /// Region of interest of an image chain
    /// </summary>
    public interface IROI
    {
        TImgROI ROI { get; }
    }

    /// <summary>
    /// Calibration of an image chain
    /// </summary>
    public interface IImgCalibration
    {
        /// <summary>Asks the host to calibrate</summary>
        delegate int DoCalibrationDelegate(ref TCalibData tData, object pObj);

        /// <summary>The calibration changed</summary>
        delegate void CalibrationChanged(ref TCalibData tData);

        event DoCalibrationDelegate CalibrationRequest;
        int raise_CalibrationRequest(ref TCalibData tData, object pObj);
        event CalibrationChanged OnCalibrationChanged;
        IntPtr GetExtCalibrater();
        TCalibData CalibrationData { get; }
        void SetCalibrationData(TCalibData tData);
        int Calibrate(ref TCalibData tData, object pObj);
    }

    /// <summary>
    /// Generic interface lookup
    /// </summary>
    public class GetInterfaceImpl
    {
        /// <summary>oObj when it is of type pType, else null</summary>
        public object op_FunctionCall(Type pType, object oObj)
        {
            return pType.IsInstanceOfType(oObj) ? oObj : null;
        }
    }
}
