using System;
using System.Runtime.InteropServices;
using System.Threading;
using GALDELIOImg;
using TalteVio;
using LPKFIPBase;

/// <summary>
/// GALDELIOImgChain: start-up, camera parameters, parameter sets and acquisition threads
/// </summary>
public unsafe partial class GALDELIOImgChain
{
    #region 'private members'

    //  name of the parameter set created when the parameter file holds none of this chain
    private const string            DEFAULT_PARAMSET_KEY    = "Default";

    //  root element of CamParams.xml, shared by all image chains
    private const string            PARAMFILE_ROOT          = "CamParams";

    //  buffer of the last single snap (owned by the HAL)
    private IntPtr                  m_pSingleSnapBuffer     = IntPtr.Zero;

    //  result of the last SnapNAndIntegrate
    private GALDELIOImage           m_pIntegratedImage      = null;

    //  pulsed by the frame-ready thread for each frame of the continuous acquisition
    private readonly object         m_oFrameReadySync       = new object();

    //  set for each frame of the continuous acquisition, cleared when GetLastBufferSynced fetches it
    private bool                    m_bFrameUnfetched       = false;

    /// <summary>
    /// Changes a value of a parameter block
    /// </summary>
    private delegate void ParamSetChange(ref TImgChainParams tParams);


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Initializes the camera configuration of the HAL, once for all image chains
    ///
    private void Init_Internal()
    {
        if (!NativeHal.GALDELIOCameraConfigIsInitialized())
            NativeHal.GALDELIOInitCameraConfigDll();
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Sets up the image chain of the camera configuration: camera control, grabber,
    ///		   callbacks, the interfaces the device supports and the parameter sets, of which
    ///		   one is activated
    ///
    /// @param strImgChainName   name of the image chain in the camera configuration
    /// @param strParamFilePath  folder of CamParams.xml
    ///
    ///	@retval an error container, empty on success
    private CErrorContainer SetImgChain(string strImgChainName, string strParamFilePath)
    {
        CLPKFCameraControlContainer* piCamContainer = NativeHal.GetCameraControlContainer();
        CLPKFCameraControlBase* poCameraControl = null;
        int nCount = 0;
        string strActKey;

        if (piCamContainer != null)
            poCameraControl = NativeHal.CameraControlContainerGetByName(piCamContainer, strImgChainName);

        if (poCameraControl == null)
        {
            return GenerateErrorCont(IImgChainErrors.CAMCTRL_INVALID_PARAMETER,
                                     string.Format("Unknown image chain '{0}'.", strImgChainName));
        }

        Lock();

        m_strCameraName = strImgChainName;
        m_poCameraControl = poCameraControl;
        m_poGrabber = NativeHal.CameraControlGetGrabber(poCameraControl);

        //  register the callbacks; the handles keep the delegates alive while the HAL calls them
        m_hCommandCallbackHandle = GCHandle.Alloc(m_pCommandCallback);
        m_poCameraControlCBObject = NativeHal.NewCameraCallbacks(Marshal.GetFunctionPointerForDelegate(m_pCommandCallback));
        NativeHal.CameraControlSetCallbacks(m_poCameraControl, m_poCameraControlCBObject);

        m_hGrabberErrorCallbackHandle = GCHandle.Alloc(m_pGrabberErrorCallback);
        m_poGrabberCBObject = NativeHal.NewGrabberCallbacks(Marshal.GetFunctionPointerForDelegate(m_pGrabberErrorCallback));
        NativeHal.GrabberSetCallbacks(m_poGrabber, m_poGrabberCBObject);

        NativeHal.GrabberSetSnapReadyEvent(m_poGrabber, m_evSnapReadyHAL.Handle.ToPointer());

        //  the sections of this chain are named after it, under the root shared by all chains
        m_pCamParamSetMap = new CCamParamSetMap(strImgChainName, PARAMFILE_ROOT);
        m_pCamParamSetMap.SetParamFilePath(strParamFilePath);

        CreateIFImpls();

        m_bInitialized = true;

        Unlock();

        strActKey = InitializeParamSets(ref nCount);

        if (strActKey == null)
            return GenerateErrorCont(IImgChainErrors.CAMCTRL_ERROR_ACCESS, "No camera parameter set.");

        ActivateParams(strActKey);

        return GenerateErrorCont(IImgChainErrors.CAMCTRL_NOERR);
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Creates the interface objects that the device supports
    ///
    private void CreateIFImpls()
    {
        CLPKFFileGrabber* poFileGrabber = NativeHal.GrabberGetFileGrabber(m_poGrabber);
        CLPKFMILImgAcqIF* poMilImgAcq = NativeHal.GrabberGetMILImgAcqIF(m_poGrabber);
        GALDELIODirectShowCamInfo pDSCamInfo = null;

        FreeIFImpls();

        m_pIFAnalogGrabberSettings = new GALDELIOAnalogGrabberSettings(m_poGrabber, m_poCameraControl, this);

        if (poMilImgAcq != null)
        {
            m_pImgAcqMILHelper = new GALDELIOImgAcqMILHelper(poMilImgAcq);
            m_pCalib = new LPKFMILCalibration(poMilImgAcq);

            //  the MIL calibration holds no parameter sets: its results go into the active one here
            m_pCalib.OnCalibrationChanged += OnMILCalibrationChanged;
        }
        else
        {
            m_pCalib = new GALDELIODefaultCalibration(null, this);
        }

        if (NativeHal.CameraControlHasOwnSettingsDlg(m_poCameraControl))
            m_pIFCamCtrlSettingsDlg = new GALDELIOCamCtrlSettingsDlg_ThirdParty(m_poCameraControl);
        else
            m_pIFCamCtrlSettingsDlg = new GALDELIOCamCtrlSettingsDlg_General(this, m_pIFAnalogGrabberSettings, m_pCalib);

        if (poFileGrabber != null)
            m_pIFFileGrabControl = new GALDELIOFileGrabControl(poFileGrabber, m_poCameraControl);

        m_pIFFramedropCounting = new GALDELIOFramedropCounting(m_poGrabber);

        m_pTriggeredAcq = new GALDELIOTriggeredImgAcq(m_poGrabber);

        if (NativeHal.DSGetCameraCount(m_poGrabber) > 0)
        {
            pDSCamInfo = new GALDELIODirectShowCamInfo(this, m_poGrabber, m_poCameraControl);
            pDSCamInfo.SetCamCtrlSettingsDlg(m_pIFCamCtrlSettingsDlg);
            m_pDSCamInfo = pDSCamInfo;
        }

        m_pROI = new GALDELIOROI(m_poGrabber);
    }


    /////////////////////////////////////////////////////////////////////////
    //
    //	@brief Writes a new MIL calibration into the active parameter set
    //
    private void OnMILCalibrationChanged(ref TCalibData tData)
    {
        TCalibData tCalibData = tData;

        WriteActCamParams((ref TImgChainParams tParams) => tParams.calibData = tCalibData);
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Applies a change to the active parameter set (if one is active)
    ///
    private void WriteActCamParams(ParamSetChange pChange)
    {
        TImgChainParams tParams = new TImgChainParams();

        Lock();

        if (m_strActCamParamsKey != null)
        {
            GetActCamParams(ref tParams);
            pChange(ref tParams);
            SetActCamParams(ref tParams);
        }

        Unlock();
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Translates a HAL return code into a CAMCTRL_ error code
    ///
    internal static int CamCtrlError(int nHalRet)
    {
        switch (nHalRet)
        {
            case NativeHal.HAL_NOERR:           return IImgChainErrors.CAMCTRL_NOERR;
            case NativeHal.HAL_NOT_SUPPORTED:   return IImgChainErrors.CAMCTRL_NOT_SUPPORTED;
            case NativeHal.HAL_OUT_OF_RANGE:    return IImgChainErrors.CAMCTRL_INVALID_PARAMETER;
            default:                            return IImgChainErrors.CAMCTRL_ERROR_ACCESS;
        }
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Reads a camera parameter through the HAL; the values stay unchanged on an error
    ///
    private int GetCamParam(NativeHal.ECamParam eParam, ref double fValue, ref bool bAuto)
    {
        double fHalValue = 0.0;
        bool bHalAuto = false;
        int nHalRet;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
            return IImgChainErrors.CAMCTRL_NOT_INITIALIZED;
        }

        Lock();
        nHalRet = NativeHal.CameraControlGetParam(m_poCameraControl, eParam, &fHalValue, &bHalAuto);
        Unlock();

        if (nHalRet == NativeHal.HAL_NOERR)
        {
            fValue = fHalValue;
            bAuto = bHalAuto;
        }

        return CamCtrlError(nHalRet);
    }

    private int GetCamParam(NativeHal.ECamParam eParam, ref int nValue, ref bool bAuto)
    {
        double fValue = nValue;
        int nRet = GetCamParam(eParam, ref fValue, ref bAuto);

        nValue = (int)Math.Round(fValue);
        return nRet;
    }

    private int GetCamParam(NativeHal.ECamParam eParam, ref int nValue)
    {
        bool bAuto = false;
        return GetCamParam(eParam, ref nValue, ref bAuto);
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Writes a camera parameter through the HAL and, when the camera took it, into the
    ///		   active parameter set
    ///
    private int SetCamParam(NativeHal.ECamParam eParam, double fValue, bool bAuto, ParamSetChange pChange)
    {
        int nHalRet;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
            return IImgChainErrors.CAMCTRL_NOT_INITIALIZED;
        }

        Lock();
        nHalRet = NativeHal.CameraControlSetParam(m_poCameraControl, eParam, fValue, bAuto);
        Unlock();

        if (nHalRet == NativeHal.HAL_NOERR)
            WriteActCamParams(pChange);

        return CamCtrlError(nHalRet);
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Size of the images that Snap returns, preprocessed or raw
    ///
    private void GetImageSize(bool bDoPreProc, ref int nWidth, ref int nHeight)
    {
        int nHalWidth = 0, nHalHeight = 0;

        Lock();

        if (bDoPreProc)
            NativeHal.PreProcGetImageSize(NativeHal.GrabberGetPreProcImage(m_poGrabber), &nHalWidth, &nHalHeight);
        else
            NativeHal.GrabberGetGrabSize(m_poGrabber, &nHalWidth, &nHalHeight);

        Unlock();

        nWidth = nHalWidth;
        nHeight = nHalHeight;
    }


    /////////////////////////////////////////////////////////////////////////
    //
    //	@brief Thread function of SnapAsync: waits for the HAL's snap-ready event and raises
    //		   OnSnapReady with the frame, or with IMGGRAB_TIMEOUT
    //
    private void TF_SingleSnapWait(object oParam)
    {
        int nWidth = 0, nHeight = 0;

        if (!m_evSnapReadyHAL.WaitOne(CalcSnapTimeout()))
        {
            raise_OnSnapReady(IntPtr.Zero, 0, 0, 0,
                              IImgAcquisition.EImgChainColorMode.IC_COL_MODE_UNKNOWN,
                              GenerateErrorCont(IImgChainErrors.IMGGRAB_TIMEOUT));
            return;
        }

        Lock();
        m_pSingleSnapBuffer = new IntPtr(NativeHal.GrabberGetLastBuffer(m_poGrabber));
        Unlock();

        GetImageSize(false, ref nWidth, ref nHeight);

        raise_OnSnapReady(m_pSingleSnapBuffer, nWidth, nHeight, BytesPerPixel, ColorMode,
                          GenerateErrorCont(IImgChainErrors.CAMCTRL_NOERR));
    }


    /////////////////////////////////////////////////////////////////////////
    //
    //	@brief Thread function of StartSnapNAndIntegrate: snaps the frames, averages them pixel
    //		   by pixel and raises OnSnapNAndIntegrateReady
    //
    private void TF_SnapNAndIntegrate(object oParam)
    {
        GALDELIOSnapNParams pParams = (GALDELIOSnapNParams)oParam;
        IImgAcquisition.EImgChainColorMode eColorMode = ColorMode;
        int nWidth = 0, nHeight = 0, nBytesPerPixel = BytesPerPixel;
        int[] anSum = null;
        IntPtr pImg;
        byte* pPixels;

        for (int i = 0; i < pParams.m_nImgCount; i++)
        {
            pImg = Snap(pParams.m_bDoPreProc, false);

            if (pImg == IntPtr.Zero)
            {
                raise_OnSnapNAndIntegrateReady(IntPtr.Zero, 0, 0, 0,
                                               IImgAcquisition.EImgChainColorMode.IC_COL_MODE_UNKNOWN,
                                               GenerateErrorCont(IImgChainErrors.IMGGRAB_TIMEOUT));
                return;
            }

            if (anSum == null)
            {
                GetImageSize(pParams.m_bDoPreProc, ref nWidth, ref nHeight);
                anSum = new int[nWidth * nHeight * nBytesPerPixel];
            }

            pPixels = (byte*)pImg.ToPointer();
            for (int j = 0; j < anSum.Length; j++)
                anSum[j] += pPixels[j];
        }

        if (anSum == null)
        {
            raise_OnSnapNAndIntegrateReady(IntPtr.Zero, 0, 0, 0,
                                           IImgAcquisition.EImgChainColorMode.IC_COL_MODE_UNKNOWN,
                                           GenerateErrorCont(IImgChainErrors.CAMCTRL_INVALID_PARAMETER));
            return;
        }

        //  the result stays valid until the next integration
        if (m_pIntegratedImage != null)
            m_pIntegratedImage.Dispose();
        m_pIntegratedImage = GALDELIOCreateImage.CreateGALDELIOImage(nWidth, nHeight, (int)eColorMode);

        pPixels = (byte*)m_pIntegratedImage.ImgBuffer.ToPointer();
        for (int j = 0; j < anSum.Length; j++)
            pPixels[j] = (byte)((anSum[j] + pParams.m_nImgCount / 2) / pParams.m_nImgCount);

        raise_OnSnapNAndIntegrateReady(m_pIntegratedImage.ImgBuffer, nWidth, nHeight, nBytesPerPixel, eColorMode,
                                       GenerateErrorCont(IImgChainErrors.CAMCTRL_NOERR));
    }


    /////////////////////////////////////////////////////////////////////////
    //
    //	@brief Thread function of the continuous acquisition: raises OnContinousAcqFrameReady for
    //		   each frame the HAL signals, OnContinousAcqFrameReadyMissedFrames for gaps in the
    //		   frame numbers, and ends on m_evStopContSnapFrameReadyThread
    //
    private void TF_ContSnapFrameReady(object oParam)
    {
        WaitHandle[] aEvents = new WaitHandle[] { m_evStopContSnapFrameReadyThread, m_evSnapReadyHAL };
        uint nLastFrame = LastFrameNumber;
        uint nFrame;

        //  index 0 is the stop event
        while (WaitHandle.WaitAny(aEvents) != 0)
        {
            nFrame = LastFrameNumber;

            if (m_bRegisterMissedFramesHandlers && nFrame > nLastFrame + 1)
                raise_OnContinousAcqFrameReadyMissedFrames((int)(nFrame - nLastFrame - 1));

            nLastFrame = nFrame;

            lock (m_oFrameReadySync)
            {
                m_bFrameUnfetched = true;
                Monitor.PulseAll(m_oFrameReadySync);
            }

            if (ContinousAcqFrameReadyEnabled && m_bContinousAcqFrameReadyHandlers)
                raise_OnContinousAcqFrameReady(this);
        }
    }


    protected virtual void raise_OnSnapReady(IntPtr pImg, int nWidth, int nHeight, int nBytesPerPixel,
                                             IImgAcquisition.EImgChainColorMode eColorMode, IErrorContainer pErrCont)
    {
        IImgAcquisition.SnapReady pHandler = _OnSnapReady_event;

        if (pHandler != null)
            pHandler(pImg, nWidth, nHeight, nBytesPerPixel, eColorMode, pErrCont);
    }


    protected virtual void raise_OnAcqStateChanged(IImgAcquisition.EAcqState eState)
    {
        IImgAcquisition.AcqStateChanged pHandler = _OnAcqStateChanged_event;

        if (pHandler != null)
            pHandler(eState);
    }

    #endregion 'private members'


    #region 'public members'

    /// <summary>
    /// Returns the name of the image chain nIdx of the camera configuration
    /// </summary>
    public virtual string get_ImgChainName(ushort nIdx)
    {
        string strName;
        CLPKFCameraControlContainer* piCamContainer = NativeHal.GetCameraControlContainer();

        if (piCamContainer == null)
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.CAMCTRL_ERROR_ACCESS));
            return null;
        }

        Lock();
        strName = NativeHal.CameraControlContainerGetName(piCamContainer, nIdx);
        Unlock();

        return strName;
    }


    #region camera parameters

    /// <summary>
    /// Gets the frame rate
    /// </summary>
    public virtual int GetFps(ref double fFps)
    {
        bool bAuto = false;
        return GetCamParam(NativeHal.ECamParam.CP_FPS, ref fFps, ref bAuto);
    }

    /// <summary>
    /// Sets the frame rate
    /// </summary>
    public virtual int SetFps(double fFps)
    {
        return SetCamParam(NativeHal.ECamParam.CP_FPS, fFps, false,
                           (ref TImgChainParams tParams) => tParams.fFrameRate = fFps);
    }

    /// <summary>
    /// Gets the acquisition mode
    /// </summary>
    public virtual int GetAcqMode(ref int nMode)
    {
        return GetCamParam(NativeHal.ECamParam.CP_ACQMODE, ref nMode);
    }

    /// <summary>
    /// Sets the acquisition mode and raises OnAcqModeChanged
    /// </summary>
    public virtual int SetAcqMode(int nMode)
    {
        int nRet = SetCamParam(NativeHal.ECamParam.CP_ACQMODE, nMode, false,
                               (ref TImgChainParams tParams) => tParams.nAcqMode = nMode);

        if (nRet == IImgChainErrors.CAMCTRL_NOERR)
        {
            m_AcqMode = nMode;
            raise_OnAcqModeChanged(nMode);
        }

        return nRet;
    }

    /// <summary>
    /// Returns the number of acquisition modes
    /// </summary>
    public virtual int NumAcqModes
    {
        get
        {
            int nRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
                return 0;
            }

            Lock();
            nRet = NativeHal.CameraControlGetNumAcqModes(m_poCameraControl);
            Unlock();

            return nRet;
        }
    }

    /// <summary>
    /// Returns the name of the acquisition mode nMode
    /// </summary>
    public virtual string get_AcqModeName(int nMode)
    {
        string strName;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
            return null;
        }

        Lock();
        strName = NativeHal.CameraControlGetAcqModeName(m_poCameraControl, nMode);
        Unlock();

        return strName;
    }

    /// <summary>
    /// Gets the digital gain
    /// </summary>
    public virtual int GetDigitalGain(ref int nGain)
    {
        return GetCamParam(NativeHal.ECamParam.CP_DIGITALGAIN, ref nGain);
    }

    /// <summary>
    /// Sets the digital gain
    /// </summary>
    public virtual int SetDigitalGain(int nGain)
    {
        return SetCamParam(NativeHal.ECamParam.CP_DIGITALGAIN, nGain, false,
                           (ref TImgChainParams tParams) => tParams.nDigitalGain = nGain);
    }

    /// <summary>
    /// Gets the aperture
    /// </summary>
    public virtual int GetAperture(ref double fAperture)
    {
        bool bAuto = false;
        return GetCamParam(NativeHal.ECamParam.CP_APERTURE, ref fAperture, ref bAuto);
    }

    /// <summary>
    /// Sets the aperture
    /// </summary>
    public virtual int SetAperture(double fAperture)
    {
        return SetCamParam(NativeHal.ECamParam.CP_APERTURE, fAperture, false,
                           (ref TImgChainParams tParams) => tParams.fAperture = fAperture);
    }

    /// <summary>
    /// Gets the contrast
    /// </summary>
    public virtual int GetContrast(ref int nContrast)
    {
        return GetCamParam(NativeHal.ECamParam.CP_CONTRAST, ref nContrast);
    }

    /// <summary>
    /// Sets the contrast
    /// </summary>
    public virtual int SetContrast(int nContrast)
    {
        return SetCamParam(NativeHal.ECamParam.CP_CONTRAST, nContrast, false,
                           (ref TImgChainParams tParams) => tParams.nContrast = nContrast);
    }

    /// <summary>
    /// Gets the exposure and whether the camera sets it automatically
    /// </summary>
    public virtual int GetExposure(ref int nExposure, ref bool bAuto)
    {
        return GetCamParam(NativeHal.ECamParam.CP_EXPOSURE, ref nExposure, ref bAuto);
    }

    /// <summary>
    /// Sets the exposure and whether the camera sets it automatically
    /// </summary>
    public virtual int SetExposure(int nExposure, bool bAuto)
    {
        return SetCamParam(NativeHal.ECamParam.CP_EXPOSURE, nExposure, bAuto,
                           (ref TImgChainParams tParams) =>
                           {
                               tParams.nExposure = nExposure;
                               tParams.nExposureAuto = bAuto ? 1 : 0;
                           });
    }

    /// <summary>
    /// Gets the white balance and whether the camera sets it automatically
    /// </summary>
    public virtual int GetWhiteBalance(ref int nWhiteBalance, ref bool bAuto)
    {
        return GetCamParam(NativeHal.ECamParam.CP_WHITEBALANCE, ref nWhiteBalance, ref bAuto);
    }

    /// <summary>
    /// Sets the white balance and whether the camera sets it automatically
    /// </summary>
    public virtual int SetWhiteBalance(int nWhiteBalance, bool bAuto)
    {
        return SetCamParam(NativeHal.ECamParam.CP_WHITEBALANCE, nWhiteBalance, bAuto,
                           (ref TImgChainParams tParams) =>
                           {
                               tParams.nWhiteBalance = nWhiteBalance;
                               tParams.nWhiteBalanceAuto = bAuto ? 1 : 0;
                           });
    }

    /// <summary>
    /// Gets the backlight compensation offset, whether it is automatic and whether it is enabled
    /// </summary>
    public virtual int GetBacklightCompOffset(ref int nOffset, ref bool bAuto, ref bool bEnabled)
    {
        int nEnabled = 0;
        int nRet = GetCamParam(NativeHal.ECamParam.CP_BACKLIGHTCOMP, ref nOffset, ref bAuto);

        if (nRet == IImgChainErrors.CAMCTRL_NOERR)
        {
            nRet = GetCamParam(NativeHal.ECamParam.CP_BACKLIGHTCOMP_ENABLE, ref nEnabled);
            bEnabled = (nEnabled != 0);
        }

        return nRet;
    }

    /// <summary>
    /// Sets the backlight compensation offset, whether it is automatic and whether it is enabled
    /// </summary>
    public virtual int SetBacklightCompOffset(int nOffset, bool bAuto, bool bEnabled)
    {
        int nRet = SetCamParam(NativeHal.ECamParam.CP_BACKLIGHTCOMP, nOffset, bAuto,
                               (ref TImgChainParams tParams) => tParams.nBlCompOffset = nOffset);

        if (nRet == IImgChainErrors.CAMCTRL_NOERR)
        {
            nRet = SetCamParam(NativeHal.ECamParam.CP_BACKLIGHTCOMP_ENABLE, bEnabled ? 1 : 0, false,
                               (ref TImgChainParams tParams) => tParams.nBlCompEnable = bEnabled ? 1 : 0);
        }

        return nRet;
    }

    /// <summary>
    /// Gets the sharpness
    /// </summary>
    public virtual int GetSharpness(ref int nSharpness)
    {
        return GetCamParam(NativeHal.ECamParam.CP_SHARPNESS, ref nSharpness);
    }

    /// <summary>
    /// Sets the sharpness
    /// </summary>
    public virtual int SetSharpness(int nSharpness)
    {
        return SetCamParam(NativeHal.ECamParam.CP_SHARPNESS, nSharpness, false,
                           (ref TImgChainParams tParams) => tParams.nSharpness = nSharpness);
    }

    /// <summary>
    /// Gets the gamma correction
    /// </summary>
    public virtual int GetGammaCorr(ref int nGammaCorr)
    {
        return GetCamParam(NativeHal.ECamParam.CP_GAMMACORR, ref nGammaCorr);
    }

    /// <summary>
    /// Sets the gamma correction
    /// </summary>
    public virtual int SetGammaCorr(int nGammaCorr)
    {
        return SetCamParam(NativeHal.ECamParam.CP_GAMMACORR, nGammaCorr, false,
                           (ref TImgChainParams tParams) => tParams.nGammaCorr = nGammaCorr);
    }

    /// <summary>
    /// Gets the gain of the three colour channels
    /// </summary>
    public virtual int GetGainRGB(ref IPRGB oGain)
    {
        int nRet = GetCamParam(NativeHal.ECamParam.CP_GAIN_RED, ref oGain.red);

        if (nRet == IImgChainErrors.CAMCTRL_NOERR)
            nRet = GetCamParam(NativeHal.ECamParam.CP_GAIN_GREEN, ref oGain.green);

        if (nRet == IImgChainErrors.CAMCTRL_NOERR)
            nRet = GetCamParam(NativeHal.ECamParam.CP_GAIN_BLUE, ref oGain.blue);

        return nRet;
    }

    /// <summary>
    /// Sets the gain of the three colour channels
    /// </summary>
    public virtual int SetGainRGB(IPRGB oGain)
    {
        int nRet = SetCamParam(NativeHal.ECamParam.CP_GAIN_RED, oGain.red, false,
                               (ref TImgChainParams tParams) => tParams.nGainRed = oGain.red);

        if (nRet == IImgChainErrors.CAMCTRL_NOERR)
            nRet = SetCamParam(NativeHal.ECamParam.CP_GAIN_GREEN, oGain.green, false,
                               (ref TImgChainParams tParams) => tParams.nGainGreen = oGain.green);

        if (nRet == IImgChainErrors.CAMCTRL_NOERR)
            nRet = SetCamParam(NativeHal.ECamParam.CP_GAIN_BLUE, oGain.blue, false,
                               (ref TImgChainParams tParams) => tParams.nGainBlue = oGain.blue);

        return nRet;
    }

    #endregion


    #region image geometry

    /// <summary>
    /// Sets the ROI in pixels; the camera refuses a ROI outside the image
    /// </summary>
    public virtual int SetROI(int nOffsX, int nOffsY, int nSizeX, int nSizeY)
    {
        int nHalRet;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
            return IImgChainErrors.CAMCTRL_NOT_INITIALIZED;
        }

        Lock();
        nHalRet = NativeHal.GrabberSetROI(m_poGrabber, nOffsX, nOffsY, nSizeX, nSizeY);
        Unlock();

        //  right and bottom are inclusive
        if (nHalRet == NativeHal.HAL_NOERR)
        {
            WriteActCamParams((ref TImgChainParams tParams) =>
            {
                tParams.nROI_l = nOffsX;
                tParams.nROI_t = nOffsY;
                tParams.nROI_r = nOffsX + nSizeX - 1;
                tParams.nROI_b = nOffsY + nSizeY - 1;
            });
        }

        return CamCtrlError(nHalRet);
    }

    /// <summary>
    /// Width of the grabbed images
    /// </summary>
    public virtual int GrabSizeX
    {
        get
        {
            int nOffsX = 0, nOffsY = 0, nWidth = 0, nHeight = 0;

            GetGrabRect(ref nOffsX, ref nOffsY, ref nWidth, ref nHeight);
            return nWidth;
        }
    }

    /// <summary>
    /// Height of the grabbed images
    /// </summary>
    public virtual int GrabSizeY
    {
        get
        {
            int nOffsX = 0, nOffsY = 0, nWidth = 0, nHeight = 0;

            GetGrabRect(ref nOffsX, ref nOffsY, ref nWidth, ref nHeight);
            return nHeight;
        }
    }

    /// <summary>
    /// Returns the rectangle of the sensor that is grabbed
    /// </summary>
    public virtual int GetGrabRect(ref int nOffsX, ref int nOffsY, ref int nWidth, ref int nHeight)
    {
        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
            return IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED;
        }

        nOffsX = 0;
        nOffsY = 0;
        GetImageSize(false, ref nWidth, ref nHeight);

        return IImgChainErrors.CAMCTRL_NOERR;
    }

    /// <summary>
    /// Bytes per pixel of the grabbed images
    /// </summary>
    public virtual int BytesPerPixel
    {
        get
        {
            int nRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
                return 0;
            }

            Lock();
            nRet = NativeHal.GrabberGetBytesPerPixel(m_poGrabber);
            Unlock();

            return nRet;
        }
    }

    /// <summary>
    /// Colour mode of the grabbed images
    /// </summary>
    public virtual IImgAcquisition.EImgChainColorMode ColorMode
    {
        get
        {
            int nRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
                return IImgAcquisition.EImgChainColorMode.IC_COL_MODE_UNKNOWN;
            }

            Lock();
            nRet = NativeHal.GrabberGetColorMode(m_poGrabber);
            Unlock();

            switch (nRet)
            {
                case NativeHal.COLMODE_MONO8: return IImgAcquisition.EImgChainColorMode.IC_COL_MODE_MONO8;
                case NativeHal.COLMODE_RGB24: return IImgAcquisition.EImgChainColorMode.IC_COL_MODE_RGB24;
                default:                      return IImgAcquisition.EImgChainColorMode.IC_COL_MODE_UNKNOWN;
            }
        }
    }

    /// <summary>
    /// The grabber channel of this image chain
    /// </summary>
    public virtual int MyChannel
    {
        get
        {
            int nRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
                return -1;
            }

            Lock();
            nRet = NativeHal.CameraControlGetChannel(m_poCameraControl);
            Unlock();

            return nRet;
        }
    }

    /// <summary>
    /// Switches the grabber to the channel of this image chain when another one is active
    /// </summary>
    public virtual void SetMyChannelIfNotActive()
    {
        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
            return;
        }

        Lock();

        if (NativeHal.GrabberGetActiveChannel(m_poGrabber) != MyChannel)
            NativeHal.GrabberSetActiveChannel(m_poGrabber, MyChannel);

        Unlock();
    }

    #endregion


    #region parameter sets

    /// <summary>
    /// The parameter set for the specified key (a copy), null for an unknown key
    /// </summary>
    public virtual CImgChainParams this[string strKey]
    {
        get
        {
            return get_ParamClass(strKey);
        }
        set
        {
            set_ParamClass(strKey, value);
        }
    }

    /// <summary>
    /// Gets a copy of the parameter set for the specified key, null for an unknown key
    /// </summary>
    public virtual CImgChainParams get_ParamClass(string strKey)
    {
        CImgChainParams pParamClass = null;
        CCamParamSet pCamParamSet;

        Lock();

        pCamParamSet = m_pCamParamSetMap.Get(strKey);

        if (pCamParamSet != null)
        {
            pParamClass = new CImgChainParams();
            pCamParamSet.GetParamSet(ref pParamClass.ParamSet);
        }

        Unlock();

        return pParamClass;
    }

    /// <summary>
    /// Loads every parameter set of this chain from the parameter file (none there: adds a
    /// default set) and makes the active key the one kept, or else the first
    /// </summary>
    /// <param name="nCount">number of sets read from the file</param>
    /// <returns>the active key, null on failure</returns>
    public virtual string InitializeParamSets(ref int nCount)
    {
        string[] astrSections;
        string strKey;
        string strActKey = null;
        uint nFound = 0;
        int nRetVal;

        Lock();

        nCount = 0;
        astrSections = m_pCamParamSetMap.raise_SectionNamesRequest(4096, m_pCamParamSetMap.MakeParamFileName(), ref nFound);

        for (int i = 0; astrSections != null && i < astrSections.Length; i++)
        {
            strKey = m_pCamParamSetMap.GetKeyOfSection(astrSections[i]);

            if (strKey != null && LoadParams(strKey) == IImgChainErrors.CAMCTRL_NOERR)
                nCount++;
        }

        nRetVal = IImgChainErrors.CAMCTRL_NOERR;
        if (m_pCamParamSetMap.GetNumParamSets() == 0)
            nRetVal = AddDefaultParamSet(DEFAULT_PARAMSET_KEY);

        if (nRetVal == IImgChainErrors.CAMCTRL_NOERR)
        {
            if (m_strActCamParamsKey != null && m_pCamParamSetMap.Get(m_strActCamParamsKey) != null)
                strActKey = m_strActCamParamsKey;
            else
                strActKey = get_Key(0);

            m_strActCamParamsKey = strActKey;
        }

        Unlock();

        return strActKey;
    }

    #endregion


    #region acquisition

    /// <summary>
    /// Waits for the snap started by SnapAsync and returns its frame (preprocessed when
    /// bDoPreProc), IntPtr.Zero when there is none
    /// </summary>
    public virtual IntPtr WaitForSnap([MarshalAs(UnmanagedType.U1)] bool bDoPreProc)
    {
        IntPtr pImg;

        //  the waiter thread itself gives up after CalcSnapTimeout
        if (!m_oSingleSnapWaitThread.WaitForThreadFinish(2 * CalcSnapTimeout()))
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_TIMEOUT));
            return IntPtr.Zero;
        }

        pImg = m_pSingleSnapBuffer;

        if (bDoPreProc && (pImg != IntPtr.Zero))
            pImg = PreProcessImage(pImg);

        return pImg;
    }

    /// <summary>
    /// Starts the continuous acquisition; OnContinousAcqFrameReady is raised for each frame
    /// while handlers are registered
    /// </summary>
    /// <returns>CAMCTRL_NOERR or an IMGGRAB_ error</returns>
    public virtual int StartContinousAcq()
    {
        int nHalRet, nRet;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
            return IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED;
        }

        Lock();

        SetMyChannelIfNotActive();

        m_evSnapReadyHAL.Reset();
        m_bFrameUnfetched = false;
        nHalRet = NativeHal.GrabberStartContinuousAcq(m_poGrabber);

        if (nHalRet == NativeHal.HAL_NOERR)
        {
            m_evStopContSnapFrameReadyThread.Reset();
            m_bContinousAcqFrameReadyEnabled = true;
        }

        Unlock();

        if (nHalRet != NativeHal.HAL_NOERR)
        {
            nRet = (nHalRet == NativeHal.HAL_DISCONNECTED) ? IImgChainErrors.IMGGRAB_CONNECTION_LOST
                                                           : IImgChainErrors.IMGGRAB_ERROR_BUSY;
            raise_OnImgChainError(GenerateErrorCont(nRet));
            return nRet;
        }

        m_oContSnapFrameReadyThread.Start(true, 10000, true, null);

        raise_OnAcqStateChanged(IImgAcquisition.EAcqState.ACQ_CONTINOUS);

        return IImgChainErrors.CAMCTRL_NOERR;
    }

    /// <summary>
    /// Returns the newest frame of the continuous acquisition (preprocessed when bDoPreProc) once one
    /// has come that was not fetched yet, waiting up to nTimeout ms for it; IntPtr.Zero on timeout
    /// </summary>
    public virtual IntPtr GetLastBufferSynced(int nTimeout, [MarshalAs(UnmanagedType.U1)] bool bDoPreProc)
    {
        IntPtr pImg;
        bool bFrame;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
            return IntPtr.Zero;
        }

        //  a frame not fetched yet (the one a frame-ready handler is told of) is returned at once
        lock (m_oFrameReadySync)
        {
            bFrame = m_bFrameUnfetched || Monitor.Wait(m_oFrameReadySync, nTimeout);
            m_bFrameUnfetched = false;
        }

        if (!bFrame)
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_TIMEOUT));
            return IntPtr.Zero;
        }

        Lock();
        pImg = new IntPtr(NativeHal.GrabberGetLastBuffer(m_poGrabber));
        Unlock();

        if (bDoPreProc && (pImg != IntPtr.Zero))
            pImg = PreProcessImage(pImg);

        return pImg;
    }

    #endregion

    #endregion 'public members'
}
