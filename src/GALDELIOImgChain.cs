using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using TalteVio;
using LPKFIPDelegates;
using LPKFIPBase;

/// <summary>
/// GALDELIOImgChain: Class for controlling a complete image chain - single instance
/// </summary>
[ComVisible(true)]
public unsafe partial class GALDELIOImgChain : IImgChain,
    IImagingInitPluginExt,
    IParamSetMapGeneric<CImgChainParams>,
    IDisposable
{
    #region 'private members'

    ////////////////////////////////////////////////////////////////////////
    //  class members
    ////////////////////////////////////////////////////////////////////////

    ////////////////////////////////////////////////////////////////////////
    //  interfaces

    private IAnalogGrabberSettings  m_pIFAnalogGrabberSettings;
    private ICamCtrlSettingsDlg     m_pIFCamCtrlSettingsDlg;
    private IFileGrabControl        m_pIFFileGrabControl;
    private IFramedropCounting      m_pIFFramedropCounting;
    private ITriggeredImgAcq        m_pTriggeredAcq;
    private IDirectShowCamInfo      m_pDSCamInfo;
    private IImgAcqMILHelper        m_pImgAcqMILHelper;
    private IROI                    m_pROI;
    private IImgCalibration         m_pCalib;


    ////////////////////////////////////////////////////////////////////////
    //  pointers to hal classes
    CLPKFGrabberBase*               m_poGrabber             = null;
    CLPKFCameraControlBase*         m_poCameraControl       = null;

    //  pointers to callback objects
    CLPKFCameraCallbacks*           m_poCameraControlCBObject = null;
    CLPKFGrabberCallbacks*          m_poGrabberCBObject = null;
    ////////////////////////////////////////////////////////////////////////

    ////////////////////////////////////////////////////////////////////////
    //  Members for initialization 

    //  client counter
    private static int              m_nClients          = 0;

    //  flag for class initialization
    private bool                    m_bInitialized      = false;

    //  set by DeInit, which no longer counts this object as a client
    private bool                    m_bDeInitialized    = false;


    private string                  m_strRoleName;

    private int                     m_nInstanceIndex    = -1;


    ////////////////////////////////////////////////////////////////////////
    //  Members for snap and wait async with event

    //  waiter thread for SnapNAndIntegrate
    GALDELIOThread                      m_oSnapNWaitThread             = null;

    //  waiter thread for SingleSnap
    GALDELIOThread                      m_oSingleSnapWaitThread        = null;

    //  waiter thread for ContSnap
    GALDELIOThread                      m_oContSnapFrameReadyThread    = null;

    //  event for stopping ContSnapFrameReady thread
    private EventWaitHandle         m_evStopContSnapFrameReadyThread = null;

    //  event for HAL object
    private EventWaitHandle         m_evSnapReadyHAL                = null;


    ////////////////////////////////////////////////////////////////////////
    //  Members for decective cam detection

    private GCHandle                m_hCommandCallbackHandle        = new GCHandle();
    private GCHandle                m_hGrabberErrorCallbackHandle   = new GCHandle();
    private CommandCallback         m_pCommandCallback              = null;
    private ErrorCallback           m_pGrabberErrorCallback         = null;
    bool                            m_bCameraDisconnected           = false;

    ////////////////////////////////////////////////////////////////////////
    //  Members for parameter sets

    private CCamParamSetMap         m_pCamParamSetMap;
    private string                  m_strActCamParamsKey;

    ////////////////////////////////////////////////////////////////////////
    //  Members for delegates and acquisition

    protected IAcqSourceControl.LightingDelegate            m_pLightingDelegate;
    protected ValueChangedDelegate<int>                     m_pAcqModeChangedDelegate;
    protected IImgAcquisition.ContinousAcqFrameReady        m_pContinousAcqFrameReadyDelegate;
    protected ValueChangedDelegate<int>                     m_pContinousAcqFrameReadyMissedFramesDelegate;

    private LPKFHWLayerObjAcc       m_HWAcc;
    protected string                m_strCameraName;
    protected int                   m_AcqMode;

    private bool                    m_bRegisterMissedFramesHandlers;
    private bool                    m_bContinousAcqFrameReadyHandlers;

    ////////////////////////////////////////////////////////////////////////

    private delegate void CommandCallback(int nCmdID, [MarshalAs(UnmanagedType.U1)] bool bCmdValue);

    private unsafe delegate void ErrorCallback(
        int nEventType,
        char* pszFaultTime,
        int nFaultCode,
        char* pszFaultDescription);

    ////////////////////////////////////////////////////////////////////////

    void FreeIFImpls()
    {
        // Each interface is disposed only if it implements IDisposable, but its reference is
        // always cleared.
        if (this.m_pIFAnalogGrabberSettings != null)
        {
            IDisposable pDisposable = this.m_pIFAnalogGrabberSettings as IDisposable;

            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pIFAnalogGrabberSettings = null;


        if (this.m_pIFCamCtrlSettingsDlg != null)
        {
            IDisposable pDisposable = this.m_pIFCamCtrlSettingsDlg as IDisposable;

            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pIFCamCtrlSettingsDlg = null;


        if (this.m_pIFFileGrabControl != null)
        {
            IDisposable pDisposable = this.m_pIFFileGrabControl as IDisposable;

            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pIFFileGrabControl = null;

        if (this.m_pImgAcqMILHelper != null)
        {
            IDisposable pDisposable = this.m_pImgAcqMILHelper as IDisposable;
            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pImgAcqMILHelper = null;

        if (this.m_pIFFramedropCounting != null)
        {
            IDisposable pDisposable = this.m_pIFFramedropCounting as IDisposable;

            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pIFFramedropCounting = null;

        if (this.m_pTriggeredAcq != null)
        {
            IDisposable pDisposable = this.m_pTriggeredAcq as IDisposable;

            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pTriggeredAcq = null;

        if (this.m_pDSCamInfo != null)
        {
            IDisposable pDisposable = this.m_pDSCamInfo as IDisposable;

            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pDSCamInfo = null;

        if (this.m_pROI != null)
        {
            IDisposable pDisposable = this.m_pROI as IDisposable;

            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pROI = null;

        if (this.m_pCalib != null)
        {
            IDisposable pDisposable = this.m_pCalib as IDisposable;

            if (pDisposable != null)
                pDisposable.Dispose();
        }

        this.m_pCalib = null;
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Calculates a sensible timeout for Snap... functions 
    ///		   based on the camera's framerate (10s for frame rate below 1 fps)
    ///   
    private int CalcSnapTimeout()
    {
        double fFrameRate = 1.0;
        int nTimeoutMs = 10000;

        int nRet = GetFps(ref fFrameRate);

        if (IImgChainErrors.CAMCTRL_NOERR == nRet)
        {
            // A zero or negative rate would divide by zero or give a negative timeout, so it is
            // treated as 1 fps, which gives 10000 ms.
            if (fFrameRate <= 0)
                fFrameRate = 1.0;

            // The timeout is ten frame periods, rounded to the nearest millisecond. At 25 fps this
            // gives (int)(0.5 + 400) = 400 ms, and at 0.5 fps it gives 20000 ms. If GetFps fails,
            // the default of 10000 ms is kept.
            nTimeoutMs = (int)(0.5 + 10000.0 / fFrameRate);
        }

        return nTimeoutMs;
    }



    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Generates a CErrorContainer object with the error information 
    ///		   specified as parameters
    ///     
    ///		   WARNING: This function should only be called, 
    ///              if an error triggered the error combined with this message 
    ///              OR an additional message to an error is available.  
    ///   
    /// @param eErr         error code for error container
    /// 
    /// @param strAddInfo   Additional info, that is appended to the description
    ///                     of 'eErr'.
    ///                     WARNING: If 'eErr' is CAMCTRL_NOERR, then an 
    ///                              empty container object is returned.
    ///     
    ///	@retval  
    /// Returns a new CErrorContainer object, which either contains an error or not.
    /// One should never release the receiving object
    CErrorContainer GenerateErrorCont(int eErr, string strAddInfo)
    {
        CErrorContainer pErrContRet = null;
        CError pAddError = null;

        pErrContRet = new CErrorContainer();

        //generate errorcont with error data if necessary
        if (eErr != IImgChainErrors.CAMCTRL_NOERR) 
        {
            pAddError = new CError( 
                string.Format("{0} {1}", IImgChainErrors.get_Description(eErr), strAddInfo), 
                                            IError.ELevel.LEVEL_ERROR, 
                                            eErr, 
                                            "IImgChainControl", 
                                            DateTime.Now , 
                                            2688,
                                            ".\\GALDELIOImgChain.cpp");
            pErrContRet.AddErr((IError)pAddError);
        }

        return pErrContRet;
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Generates a CErrorContainer object with the error code specified
    ///		   as parameter
    ///     
    ///		   WARNING: This function should only be called, 
    ///              if an error triggered the error combined with this message 
    ///   
    /// @param eErr         error code for error container
    /// 
    ///     
    ///	@retval  
    /// Returns a new CErrorContainer object, which either contains an error or not.
    /// One should never release the receiving object
    CErrorContainer GenerateErrorCont(int eErr)
    {
        return GenerateErrorCont(eErr,"");
    }

    /////////////////////////////////////////////////////////////////////////
    //
    //	@brief Callback function for receiving hal events from the
    //		   GALDELIOCameraControl object in which this class is registered
    //         as callback object
    //
    private void OnCommandCallback(int nCmdID, [MarshalAs(UnmanagedType.U1)] bool bCmdValue)
    {
    }



    /////////////////////////////////////////////////////////////////////////
    //
    //	@brief Callback function for receiving grabber error events from the
    //		   GALDELIOImageGrabber object in which this class is registered
    //         as callback object
    //
    unsafe private void OnGrabberErrorCallback(int nEventType,
                                                char* pszFaultTime, 
                                                int nFaultCode, 
                                                char* pszFaultDescription)
    {
        CErrorContainer pErrCont = null;

        pErrCont = new CErrorContainer();

        if (nFaultCode == 31)
        {
            Lock();
            // A fault code of 31 is treated as a lost camera connection. Both flags are changed
            // under one lock so that readers never see a disconnected camera whose frame-ready
            // delivery is still enabled.
            m_bContinousAcqFrameReadyEnabled = false;
            m_bCameraDisconnected = true;
            Unlock();

            // The stop event is set before the abort call so that the frame-ready thread can
            // already be leaving. AbortContinousAcq waits for that thread for up to 10 s.
            m_evStopContSnapFrameReadyThread.Set();
            AbortContinousAcq();

            //generate errorcont with error data
            pErrCont.AddErr(
                (IErrorContainer)GenerateErrorCont(IImgChainErrors.IMGGRAB_CONNECTION_LOST));
        }
        else
        {
            // Any other fault code is passed on unchanged, with the native description text as the
            // message.
            pErrCont.AddErr(
                (IError)(new CError( new string(pszFaultDescription), IError.ELevel.LEVEL_ERROR, nFaultCode,"", DateTime.Now, 82, ".\\GALDELIOImgChain.cpp")));
        }

        //raise OnError
        raise_OnImgChainError(pErrCont);
    }



    #endregion 'private members'


    #region 'public members'

    ////////////////////////////////////////////////////////////////////////
    //  public member

    /// <summary>
    /// Constructor
    /// </summary>
    unsafe public GALDELIOImgChain()
    {
        m_nClients += 1;
        this.m_nInstanceIndex = -1;

        this.m_strActCamParamsKey = null;
        this.m_strRoleName = "NoRoleDefined";

        ////////////////////////////////////////////////////////////////////////

        this.m_AcqMode = -1;


        ////////////////////////////////////////////////////////////////////////
        //  Initialize class members

        this.m_bContinousAcqFrameReadyEnabled = false;
        this.m_bRegisterMissedFramesHandlers = false;
        this.m_bContinousAcqFrameReadyHandlers = false;

        this.m_HWAcc                    = new LPKFHWLayerObjAcc();

        this.m_poGrabber                = null;
        this.m_poCameraControl          = null;

        this.m_pIFAnalogGrabberSettings     = null;
        this.m_pIFCamCtrlSettingsDlg        = null;
        this.m_pIFFileGrabControl           = null;
        this.m_pImgAcqMILHelper             = null;
        this.m_pIFFramedropCounting         = null;
        this.m_pTriggeredAcq                = null;
        this.m_pDSCamInfo                   = null;
        this.m_pROI                         = null;
        this.m_pCalib                       = null;


        this.m_bInitialized             = false;
        this.m_bCameraDisconnected      = false;

        m_pLightingDelegate                 = null;
        m_pAcqModeChangedDelegate           = null;
        m_pContinousAcqFrameReadyDelegate   = null;
        m_pContinousAcqFrameReadyMissedFramesDelegate = null;

        ////////////////////////////////////////////////////////////////////////
        //  Set members for decective cam detection
        this.m_pCommandCallback               = new CommandCallback(OnCommandCallback);
        this.m_pGrabberErrorCallback          = new ErrorCallback(OnGrabberErrorCallback);

        this.m_poCameraControlCBObject        = null;
        this.m_poGrabberCBObject              = null;

        ////////////////////////////////////////////////////////////////////////
        //  Create event and waiter thread objects

        this.m_evStopContSnapFrameReadyThread = new EventWaitHandle(false, EventResetMode.ManualReset);
        // This is an auto-reset event: each Set releases one waiter and then the event clears
        // itself.
        this.m_evSnapReadyHAL = new EventWaitHandle(false, EventResetMode.AutoReset);

        this.m_oSnapNWaitThread = new GALDELIOThread();
        this.m_oSnapNWaitThread.OnThreadDelegateObjParam 
                += new GALDELIOThread.ThreadDelegateObjParam(TF_SnapNAndIntegrate);

        this.m_oSingleSnapWaitThread = new GALDELIOThread();
        this.m_oSingleSnapWaitThread.OnThreadDelegateObjParam 
                += new GALDELIOThread.ThreadDelegateObjParam(TF_SingleSnapWait);

        this.m_oContSnapFrameReadyThread = new GALDELIOThread();
        this.m_oContSnapFrameReadyThread.OnThreadDelegateObjParam
                += new GALDELIOThread.ThreadDelegateObjParam(TF_ContSnapFrameReady);

        ////////////////////////////////////////////////////////////////////////

        this.m_lock = new GALDELIOImgChainSync();
        this.m_EALock = new GALDELIOImgChainEASync();
        m_bEALock = false;
    }


    private bool IsInitialized()
    {
        bool bRet;

        Lock();
        // Initialised means that the flag is set and that both native objects exist. All three
        // must hold.
        bRet = m_bInitialized && 
                           m_poGrabber != null &&
                           m_poCameraControl != null;
        Unlock();

        return bRet;
    }



    /// <summary>
    /// Indicates that the camera was disconnected (happens when power plug is unplugged either from cam or mainboard)
    /// </summary>
    public virtual bool CameraDisconnected
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool bRet;

            Lock();

            bRet = m_bCameraDisconnected;

            Unlock();

            return bRet;
        }
    }



    /// <summary>
    /// Initiates the Init-/DeInit-mechanism of COM-based Interfaces/Classes
    /// </summary>
    /// <param name="parameter">is a void pointer</param>
    /// <remarks>
    /// The 'OnInitReady' event signals the caller about the success of initialization.
    /// 
    /// The recommended parameter type is 'ImgChainInitParam'.
    /// </remarks>
    public virtual void Init(object parameter)
    {
        CErrorContainer pErrCont = null;
        ImgChainInitParam pParam = null;
        CErrorContainer pRetPErrCont = null;
        // Get the Global object
        GALDELIOGlobalList<IImgChain> globalList = null;

        //  a chain that DeInit took down counts as a client again
        if (m_bDeInitialized)
        {
            m_nClients += 1;
            m_bDeInitialized = false;
        }

        Init_Internal();

        pErrCont = new CErrorContainer();

        pParam = null;

        // A parameter of the wrong type is reported through OnInitReady, and Init returns without
        // registering this instance.
        try
        {
            pParam = (ImgChainInitParam)parameter;
        }
        catch (InvalidCastException)
        {
            //generate errorcont with error data
            pErrCont.AddErr(
                (IError)(new CError(IImagingInitDataReaderErrors.get_Description(IImagingInitDataReaderErrors.INIT_DATA_INVALID),
                    IError.ELevel.LEVEL_ERROR,
                    IImagingInitDataReaderErrors.get_ErrCode(IImagingInitDataReaderErrors.INIT_DATA_INVALID),
                    DateTime.Now,
                    512,
                    ".\\GALDELIOImgChain.cpp")));

            pErrCont.AddErr(
                    (IError)(new CError(
                        string.Format(
                                        "Expected data type: {0} - Found data type {1}",
                                        typeof(ImgChainInitParam).ToString(),
                                        parameter.GetType().ToString()),
                        IError.ELevel.LEVEL_INFO,
                        0,
                        "",
                        DateTime.Now,
                        513,
                        ".\\GALDELIOImgChain.cpp")));

            raise_OnInitReady(pErrCont);
            return;
        }

        ////////////////////////////////////////////////////////////////////////
        //  create the image chain with the specified name and associate 
        //  the parameters with the specified file path and the 
        //  PC specific file name
        //  Set the image chain name and load the parameters 

        pRetPErrCont = SetImgChain(pParam.m_ImageChainName, pParam.m_ParamFilePath);

        if (pRetPErrCont.IsError())
        {
            //  add the errors
            pErrCont.AddErr((IError)
                new CError(IImgChainErrors.get_Description(IImgChainErrors.IMGGRAB_ERROR_INIT),
                IError.ELevel.LEVEL_ERROR,
                IImgChainErrors.get_ErrCode(IImgChainErrors.IMGGRAB_ERROR_INIT),
                DateTime.Now,
                518,
                ".\\GALDELIOImgChain.cpp"));

            pErrCont.AddErr((IErrorContainer)pRetPErrCont);
        }
        else
        {
            // Get the Global object 
            globalList = GALDELIOGlobalList<IImgChain>.GetObj();

            // Register the object 
            globalList.Register(InstanceIndex, this);
        }

        raise_OnInitReady(pErrCont);
    }



    /// <summary>
    /// Gets specified interface
    /// </summary>
    /// <param name="pType">The type : pType</param>
    /// <returns>the specified class instance</returns>
    /// <remarks>
    /// The recommended parameter type is 'Type'.
    /// </remarks>
    public virtual object GetInterface(Type pType)
    {
        object rtnVal = null;

        rtnVal = null;

        bool bTrue = true;

        Lock();

        /////////////////////////////////////////////////////////////////////////
        //	Get Interface IAnalogGrabberSettings 
        if (bTrue == pType.Equals(typeof(IAnalogGrabberSettings)))
        {
            // Every early return releases the lock that was taken above, so the lock count stays
            // balanced.
            if (!IsInitialized())
            {
                Unlock();
                return null;
            }

            rtnVal = m_pIFAnalogGrabberSettings;
        }
        else
        {
            /////////////////////////////////////////////////////////////////////////
            //	Get Interface ICamCtrlSettingsDlg 
            if (bTrue == pType.Equals(typeof(ICamCtrlSettingsDlg)))
            {
                if (!IsInitialized())
                {
                    Unlock();
                    return null;
                }

                rtnVal = m_pIFCamCtrlSettingsDlg;
            }
            else
            {
                /////////////////////////////////////////////////////////////////////////
                //	Get Interface IFileGrabControl 
                if (bTrue == pType.Equals(typeof(IFileGrabControl)))
                {
                    if (!IsInitialized())
                    {
                        Unlock();
                        return null;
                    }

                    rtnVal = m_pIFFileGrabControl;
                }
                else
                {
                    /////////////////////////////////////////////////////////////////////////
                    //	Get Interface IImgAcqMILHelper 
                    if (bTrue == pType.Equals(typeof(IImgAcqMILHelper)))
                    {
                        if (!IsInitialized())
                        {
                            Unlock();
                            return null;
                        }

                        rtnVal = m_pImgAcqMILHelper;
                    }
                    else
                    {
                        /////////////////////////////////////////////////////////////////////////
                        //	Get Interface IDirectShowCamInfo 
                        if (bTrue == pType.Equals(typeof(IDirectShowCamInfo)))
                        {
                            if (!IsInitialized())
                            {
                                Unlock();
                                return null;
                            }

                            rtnVal = m_pDSCamInfo;
                        }
                        else
                        {
                            /////////////////////////////////////////////////////////////////////////
                            //	Get Interface IFramedropCounting 
                            if (bTrue == pType.Equals(typeof(IFramedropCounting)))
                            {
                                if (!IsInitialized())
                                {
                                    Unlock();
                                    return null;
                                }

                                rtnVal = m_pIFFramedropCounting;
                            }
                            else
                            {
                                /////////////////////////////////////////////////////////////////////////
                                //	Get Interface ITriggeredImgAcq 
                                if (bTrue == pType.Equals(typeof(ITriggeredImgAcq)))
                                {
                                    if (!IsInitialized())
                                    {
                                        Unlock();
                                        return null;
                                    }

                                    rtnVal = m_pTriggeredAcq;
                                }
                                else
                                {
                                    /////////////////////////////////////////////////////////////////////////
                                    //	Get Interface IROI 
                                    if (bTrue == pType.Equals(typeof(IROI)))
                                    {
                                        if (!IsInitialized())
                                        {
                                            Unlock();
                                            return null;
                                        }

                                        rtnVal = m_pROI;
                                    }
                                    else
                                    {
                                        /////////////////////////////////////////////////////////////////////////
                                        //	Get Interface IImgCalibration 
                                        if (bTrue == pType.Equals(typeof(IImgCalibration)))
                                        {
                                            if (!IsInitialized())
                                            {
                                                Unlock();
                                                return null;
                                            }

                                            rtnVal = m_pCalib;
                                        }
                                        else
                                        {
                                            // Types not listed above are resolved by the generic
                                            // lookup, with no initialisation check.
                                            rtnVal = new GetInterfaceImpl().op_FunctionCall(pType, this);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        Unlock();
        return rtnVal;
    }



    /// <summary>
    /// 
    /// </summary>
    /// <param name="pErrCont">mandatory-parameter 'IErrContPointer' from C++-Interface</param>
    protected virtual void raise_OnInitReady(IErrorContainer pErrCont)
    {
        IImagingInitPlugin.InitReadyDelegate pHandler;

        pHandler = _OnInitReady_event;

        if (pHandler != null)
            pHandler(
                pErrCont);
    }

    private IImagingInitPlugin.InitReadyDelegate _OnInitReady_event;



    /// <summary>
    /// 
    /// </summary>
    public virtual event IImagingInitPlugin.InitReadyDelegate OnInitReady
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            _OnInitReady_event = (IImagingInitPlugin.InitReadyDelegate)Delegate.Combine(_OnInitReady_event, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            _OnInitReady_event = (IImagingInitPlugin.InitReadyDelegate)Delegate.Remove(_OnInitReady_event, value);
        }
    }



    /// <summary>
    /// Initiates the Init-/DeInit-mechanism of COM-based Interfaces/Classes
    /// </summary>
    /// <param name="parameter">is a void pointer</param>
    /// <remarks>
    /// This function is like 'Init', except that it returns immediatly and
    /// runs 'Init' on a thread pool thread, which raises the 'OnInitReady'
    /// event when initialization has finished.
    /// See ImagingBase (IImagingInitPlugin) doc for more information
    /// </remarks>
    public virtual void StartInit(object parameter)
    {
        // This returns at once. The result arrives only through OnInitReady, on a thread pool
        // thread.
        ThreadPool.QueueUserWorkItem(new WaitCallback(Init), parameter);
    }



    /// <summary>
    /// For HighLevel to access the plugin via a role
    /// </summary>
    public virtual string RoleName
    {
        get
        {
            string strRetVal = null;
            Lock();

            // string.Copy throws on null, so the getter fails if the setter was ever given null.
            strRetVal = string.Copy(m_strRoleName);

            Unlock();

            return strRetVal;
        }
        set
        {
            Lock();

            m_strRoleName = string.Copy(value);

            Unlock();
        }
    }



    /// <summary>
    /// For MultiImageChains only
    /// </summary>
    public virtual int InstanceIndex
    {
        get
        {
            int nRet = 0;
            Lock();

            nRet = m_nInstanceIndex;

            Unlock();

            return nRet;
        }
        set
        {
            Lock();

            m_nInstanceIndex = value;

            Unlock();
        }
    }



    /// <summary>
    /// Calls DeInit of depending objects and prepares for object destruction
    /// </summary>
    public virtual void DeInit()
    {
        GALDELIOGlobalList<IImgChain> globalList = null;

        //  stop if camera is running
        if (this.m_poGrabber != null)
        {
            if (this.m_evStopContSnapFrameReadyThread != null)
            {
                this.m_evStopContSnapFrameReadyThread.Set();
            }
            // The stop event is set before the HAL stop so that the frame-ready thread can finish
            // while acquisition winds down.
            NativeHal.GrabberStopContinuousAcq(this.m_poGrabber, false);
        }

        // Get the Global object
        globalList = GALDELIOGlobalList<IImgChain>.GetObj();

        // UnRegister the object
        globalList.UnRegister(InstanceIndex, this);

        // This test must run before the decrement below: the shared camera configuration is only
        // released when this is the last live instance. m_nClients is static, so it counts every
        // instance, and it is incremented in the constructor and again by an Init after DeInit.
        if (m_nClients == 1 && NativeHal.GALDELIOCameraConfigIsInitialized())
        {
            NativeHal.GALDELIODeInitCameraConfigDll();
        }

        //  decrement client counter
        m_nClients -= 1;
        this.m_bInitialized = false;
        this.m_bDeInitialized = true;

        if (this.m_poCameraControlCBObject != null)
        {
            NativeHal.delete(this.m_poCameraControlCBObject);
        }
        this.m_poCameraControlCBObject = null;

        if (this.m_poGrabberCBObject != null)
        {
            NativeHal.delete(this.m_poGrabberCBObject);
        }
        this.m_poGrabberCBObject = null;

        // A default GCHandle converts to IntPtr.Zero. This check therefore frees only handles that
        // were actually allocated, and Free is never called on an empty one.
        if (GCHandle.ToIntPtr(this.m_hCommandCallbackHandle) != IntPtr.Zero)
        {
            this.m_hCommandCallbackHandle.Free();
        }

        if (GCHandle.ToIntPtr(this.m_hGrabberErrorCallbackHandle) != IntPtr.Zero)
        {
            this.m_hGrabberErrorCallbackHandle.Free();
        }

        raise_OnReadyForEventRegistration();
    }



    /// <summary>
    /// Indicates that a following 'Init' can be called in the next event loop cycle 
    /// </summary>
    public virtual event IImagingInitPluginExt.ReadyForEventRegistration OnReadyForEventRegistration
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            _OnReadyForEventRegistration_event =
                (IImagingInitPluginExt.ReadyForEventRegistration)Delegate.Combine(_OnReadyForEventRegistration_event, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            _OnReadyForEventRegistration_event =
                (IImagingInitPluginExt.ReadyForEventRegistration)Delegate.Remove(_OnReadyForEventRegistration_event, value);
        }
    }

    protected virtual void raise_OnReadyForEventRegistration()
    {
        IImagingInitPluginExt.ReadyForEventRegistration pHandler;

        pHandler = _OnReadyForEventRegistration_event;

        if (pHandler != null)
            pHandler();
    }

    private IImagingInitPluginExt.ReadyForEventRegistration _OnReadyForEventRegistration_event;

    /// <summary>
    /// Locks the access to this object from another thread outside 
    /// this function
    /// Use them for critical operations like get barcode and set back lighting in one atomic operation. 
    /// </summary>
    public virtual void LockAccess()
    {
        m_EALock.EALock();

        Lock();

        // The flag is set under the short lock once the exclusive lock is held, and stays until
        // ReleaseAccess. m_bEALock is static, so AccessLocked reflects a lock taken by any
        // instance.
        m_bEALock = true;

        Unlock();
    }


    /// <summary>
    /// Releases the Lock
    /// </summary>
    public virtual void ReleaseAccess()
    {
        // The flag is cleared before the exclusive lock is released, the reverse of the order in
        // LockAccess, so a waiting LockAccess sets it again only once it holds the lock.
        Lock();

        m_bEALock = false;

        Unlock();

        m_EALock.EAUnlock();
    }

    /// <summary>
    /// Status if access is locked by another thread 
    /// </summary>
    public virtual bool AccessLocked
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool bRet;
            Lock();

            bRet = m_bEALock;

            Unlock();

            return bRet;
        }
    }



    /// <summary>
    /// Returns the number of ImgChains supported by the camera (is FirmwareDependant)
    /// </summary>
    public virtual ushort ImgChainCount
    {
        get
        {
            ushort nRet;

            CLPKFCameraControlContainer* piCamContainer = NativeHal.GetCameraControlContainer();

            if (piCamContainer == null)
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.CAMCTRL_ERROR_ACCESS));

                nRet = 0;
            }
            else
            {
                Lock();
                int nCount = (int)NativeHal.CameraControlContainerGetCount(piCamContainer);
                Unlock();

                // The count is narrowed to 16 bits. Values above 65535 would wrap around.
                nRet = (ushort)nCount; // nCount is an 16bit unsigned integer
            }

            return nRet;
        }
    }



    /// <summary>
    /// Returns the names of the instantianed imgChains
    /// </summary>
    public virtual string[] ImgChainNames
    {
        get
        {
            string[] vImgNames;

            int nImgChainCount;

            Lock();

            nImgChainCount = ImgChainCount;
            vImgNames = new string[nImgChainCount];

            for (int i = 0; i < nImgChainCount; ++i)
            {
                vImgNames[i] = get_ImgChainName((ushort)i);    // i is an 16bit unsigned integer
            }

            Unlock();

            return vImgNames;
        }
    }



    /// <summary>
    /// Indicates if the class is initialized
    /// </summary>
    public virtual bool Initialized
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return IsInitialized();
        }
    }



    /// <summary>
    /// Gets the object for external triggering
    /// </summary>
    public virtual ITriggeredImgAcq TrigAcq
    {
        get
        {
            ITriggeredImgAcq pRetVal = null;

            Lock();
            pRetVal = m_pTriggeredAcq;
            Unlock();

            return pRetVal;
        }
    }



    /// <summary>
    /// ErrorHandling-Callback
    /// </summary>
    /// <param name="pErrCont">mandatory-parameter 'PErrCont' from C++-Interface</param>
    protected virtual void raise_OnImgChainError(IErrorContainer pErrCont)
    {
        Error pHandler;

        pHandler = _OnImgChainError_event;

        if (pHandler != null)
            pHandler(
                pErrCont);
    }

    private Error _OnImgChainError_event;



    /// <summary>
    /// ErrorHandling-Callback
    /// </summary>
    public virtual event Error OnImgChainError
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            _OnImgChainError_event = (Error)Delegate.Combine(_OnImgChainError_event, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            _OnImgChainError_event = (Error)Delegate.Remove(_OnImgChainError_event, value);
        }
    }



    /// <summary>
    /// Sends error to all handlers
    /// </summary>
    /// <param name="pErrorCont">mandatory-parameter 'PErrCont' from C++-Interface</param>
    public void SendError(IErrorContainer pErrorCont)
    {
        raise_OnImgChainError(pErrorCont);
    }



    //////////////////////////////////////////////////////////////////////////
    ///	@brief applies the camera settings of the global adjust plugin members
    ///   
    /// @retval 
    ///     IImgChainErrors.CAMCTRL_NOERR   if successfull 
    int ApplyCamSettings()
    {
        int nRetVal = 0;

        int nMirrorAndRotate;
        bool bAutoOrEnabled, bBlCompAuto, bDummy;

        TImgChainParams curCamParams;

        TImgChainParams oldCamParams;

        bDummy = false;
        bBlCompAuto = false;
        bAutoOrEnabled = false;
        oldCamParams = new TImgChainParams();
        curCamParams = new TImgChainParams();

        // The stored active set is read first. Each value is written to the camera only when its
        // getter returns 0, which means the camera supports that setting. Unsupported settings are
        // skipped silently.
        GetActCamParams(ref oldCamParams);
        if (IImgChainErrors.CAMCTRL_NOERR == GetFps(ref curCamParams.fFrameRate))
            SetFps(oldCamParams.fFrameRate);

        if (IImgChainErrors.CAMCTRL_NOERR == GetAcqMode(ref curCamParams.nAcqMode))
            SetAcqMode(oldCamParams.nAcqMode);

        if (IImgChainErrors.CAMCTRL_NOERR == GetDigitalGain(ref curCamParams.nDigitalGain))
            SetDigitalGain(oldCamParams.nDigitalGain);

        if (IImgChainErrors.CAMCTRL_NOERR == GetAperture(ref curCamParams.fAperture))
            SetAperture(oldCamParams.fAperture);

        //  Call needed for setting lighting! We cant determine lighting from camera - hw, so do it directly!
        raise_SetLightingRequest(oldCamParams.fLighting);

        // A negative stored mirror/rotate mode is replaced by 0.
        if (oldCamParams.nMirrorAndRotate >= 0)
            nMirrorAndRotate = oldCamParams.nMirrorAndRotate;
        else
            nMirrorAndRotate = 0;
        this.MirrorAndRotate = nMirrorAndRotate;

        if (m_pIFAnalogGrabberSettings != null)
        {
            if (m_pIFAnalogGrabberSettings.ADGainSupported)
                m_pIFAnalogGrabberSettings.ADGain = oldCamParams.nGainMaster;

            if (m_pIFAnalogGrabberSettings.ADOffsetSupported)
                m_pIFAnalogGrabberSettings.ADOffset = oldCamParams.nBrightness;
        }

        if (IImgChainErrors.CAMCTRL_NOERR == GetContrast(ref curCamParams.nContrast))
            SetContrast(oldCamParams.nContrast);

        if (IImgChainErrors.CAMCTRL_NOERR == GetExposure(ref curCamParams.nExposure, ref bDummy))
        {
            if (oldCamParams.nExposureAuto != 0)
                bAutoOrEnabled = true;
            else
                bAutoOrEnabled = false;

            SetExposure(oldCamParams.nExposure, bAutoOrEnabled);
        }

        if (IImgChainErrors.CAMCTRL_NOERR == GetWhiteBalance(ref curCamParams.nWhiteBalance, ref bDummy))
        {
            if (oldCamParams.nWhiteBalanceAuto != 0)
                bAutoOrEnabled = true;
            else
                bAutoOrEnabled = false;

            SetWhiteBalance(oldCamParams.nWhiteBalance, bAutoOrEnabled);
        }

        if (IImgChainErrors.CAMCTRL_NOERR == GetSharpness(ref curCamParams.nSharpness))
            SetSharpness(oldCamParams.nSharpness);

        if (IImgChainErrors.CAMCTRL_NOERR == GetGammaCorr(ref curCamParams.nGammaCorr))
            SetGammaCorr(oldCamParams.nGammaCorr);

        if (IImgChainErrors.CAMCTRL_NOERR == GetBacklightCompOffset(ref curCamParams.nBlCompOffset, ref bBlCompAuto, ref bDummy))
        {
            if (oldCamParams.nBlCompEnable != 0)
                bAutoOrEnabled = true;
            else
                bAutoOrEnabled = false;

            SetBacklightCompOffset(oldCamParams.nBlCompOffset, bBlCompAuto, bAutoOrEnabled);
        }

        IPRGB oRGBin, oRGB;

        oRGBin = new IPRGB();
        oRGB = new IPRGB();

        if (IImgChainErrors.CAMCTRL_NOERR == GetGainRGB(ref oRGBin))
        {
            oRGB.red = oldCamParams.nGainRed;
            oRGB.green = oldCamParams.nGainGreen;
            oRGB.blue = oldCamParams.nGainBlue;

            SetGainRGB(oRGB);
        }

        // The snapshot read at the start is written back as the active set. Any value a setter
        // above stored in the meantime, such as lighting, is replaced by this snapshot.
        SetActCamParams(ref oldCamParams);
        nRetVal = IImgChainErrors.CAMCTRL_NOERR;
        return nRetVal;
    }



    /// <summary>
    /// Gets some "main" camparameters from the cam and stores it in the specified CImgChainParams
    /// </summary>
    void GetRelevantCamSettingsFromHardware(CImgChainParams cip)
    {
        bool bAuto, bBlCompEnabled;
        int nBlCompEnable;
        // Without the analog grabber settings interface, nothing is read, and the passed parameter
        // set stays unchanged.
        if (m_pIFAnalogGrabberSettings == null)
            return;

        this.GetAcqMode(ref cip.ParamSet.nAcqMode);
        this.GetFps(ref cip.ParamSet.fFrameRate);
        this.GetAperture(ref cip.ParamSet.fAperture);
        this.GetDigitalGain(ref cip.ParamSet.nDigitalGain);

        cip.ParamSet.nGainMaster = m_pIFAnalogGrabberSettings.ADGain;
        cip.ParamSet.nBrightness = m_pIFAnalogGrabberSettings.ADOffset;

        this.GetContrast(ref cip.ParamSet.nContrast);
        bAuto = false;
        bBlCompEnabled = false;
        GetBacklightCompOffset(ref cip.ParamSet.nBlCompOffset, ref bAuto, ref bBlCompEnabled);
        nBlCompEnable = 0;
        if (bBlCompEnabled)
        {
            nBlCompEnable = 1;
        }
        else
        {
            nBlCompEnable = 0;
        }
        cip.ParamSet.nBlCompEnable = nBlCompEnable;
        this.GetExposure(ref cip.ParamSet.nExposure, ref bAuto);
        int nExposureAuto;
        // The auto flags are stored as ints: 1 when the getter reports true, otherwise 0.
        if (bAuto)
        {
            nExposureAuto = 1;
        }
        else
        {
            nExposureAuto = 0;
        }
        cip.ParamSet.nExposureAuto = nExposureAuto;
        this.GetWhiteBalance(ref cip.ParamSet.nWhiteBalance, ref bAuto);
        int nWhiteBalanceAuto;
        if (bAuto)
        {
            nWhiteBalanceAuto = 1;
        }
        else
        {
            nWhiteBalanceAuto = 0;
        }
        cip.ParamSet.nWhiteBalanceAuto = nWhiteBalanceAuto;
        this.GetSharpness(ref cip.ParamSet.nSharpness);
        this.GetGammaCorr(ref cip.ParamSet.nGammaCorr);

        IPRGB oRGB;
        oRGB = new IPRGB();
        oRGB.red = 0;
        oRGB.green = 0;
        oRGB.blue = 0;

        this.GetGainRGB(ref oRGB);
        cip.ParamSet.nGainRed = oRGB.red;
        cip.ParamSet.nGainGreen = oRGB.green;
        cip.ParamSet.nGainBlue = oRGB.blue;
    }



    /// <summary>
    /// Saves the actual settings in the actual ImgChain params file 
    /// </summary>
    void SaveActCamParamSet()
    {
        Lock();
        SaveParams(m_strActCamParamsKey);
        Unlock();
    }



    /// <summary>
    /// Sets the actual cam parameters (overwrite the last used params)
    /// </summary>
    /// <param name="camparams">is a TImgChainParams</param>
    void SetActCamParams(ref TImgChainParams camparams)
    {
        Lock();
        m_pCamParamSetMap.SetParamSet(m_strActCamParamsKey, camparams);
        Unlock();
    }



    /// <summary>
    /// Gets the actual cam parameters (previously set via SetActCamParams)
    /// </summary>
    /// <param name="camparams">is a TImgChainParams</param>
    /// <remarks>
    /// If none is present the passed parameters stay unchanged.
    /// </remarks>
    void GetActCamParams(ref TImgChainParams camparams)
    {
        CCamParamSet pCamParamSet = null;

        Lock();
        pCamParamSet = m_pCamParamSetMap.Get(m_strActCamParamsKey);

        if (pCamParamSet != null)
        {
            pCamParamSet.GetParamSet(ref camparams);
        }

        Unlock();
    }



    /// <summary>
    /// Returns the number of ImgChain parameter sets
    /// </summary>
    public virtual int NumParamSets
    {
        get
        {
            int nRetVal;
            Lock();

            nRetVal = m_pCamParamSetMap.GetNumParamSets();

            Unlock();

            return nRetVal;
        }
    }



    /// <summary>
    /// Sets the ImgChain for the specified key
    /// </summary>
    /// <param name="strKey">is a string</param>
    /// <param name="pParamClass">mandatory-parameter 'PParamClass' from C++-Interface</param>
    public virtual void set_ParamClass(string strKey, CImgChainParams pParamClass)
    {
        Lock();

        // The result of SetParamSet is discarded, so a failed store is not reported to the caller.
        m_pCamParamSetMap.SetParamSet(strKey, pParamClass.ParamSet);

        Unlock();
    }



    /// <summary>
    /// Gets the Key for the index nIdx
    /// </summary>
    /// <param name="nIdx">usually the int index</param>
    public virtual string get_Key(int nIdx)
    {
        string rtnVal = null;
        Lock();

        rtnVal = m_pCamParamSetMap.GetKeyName(nIdx);

        Unlock();

        return rtnVal;
    }



    /// <summary>
    /// Returns the key of the actual used class (the key of the last ImgChain that was loaded)
    /// </summary>
    public virtual string ActKey
    {
        get
        {
            string strRetVal = null;
            Lock();

            // string.Copy throws when no key has been activated yet, because the key is null after
            // construction.
            strRetVal = string.Copy(m_strActCamParamsKey);

            Unlock();

            return strRetVal;
        }
    }



    /// <summary>
    /// Gets the ImgChain file path
    /// </summary>
    public virtual string ParamFilePath
    {
        get
        {
            string strRetVal = null;

            Lock();

            strRetVal = m_pCamParamSetMap.GetParamFilePath();

            Unlock();

            return strRetVal;
        }
        set
        {
            Lock();

            m_pCamParamSetMap.SetParamFilePath(value);

            Unlock();
        }
    }



    /// <summary>
    /// Gets the current ImagingChain file
    /// </summary>
    public virtual string ParamFileName
    {
        get
        {
            string strRetVal = null;
            Lock();

            strRetVal = m_pCamParamSetMap.GetParamFileName();

            Unlock();

            return strRetVal;
        }
    }



    /// <summary>
    /// Adds a default ImgChain for the specified key to the map
    /// </summary>
    /// <param name="strKey">is a string</param>
    /// <remarks>
    /// The parameters in the new container are either initialized with default values
    /// for non-general values like ROI, or with parameters retrieved from the cam (e.g exposure time) 
    /// </remarks>
    public virtual int AddDefaultParamSet(string strKey)
    {
        CImgChainParams pImgChainParams = null;

        int nRetval;

        pImgChainParams = new CImgChainParams();

        GetRelevantCamSettingsFromHardware(pImgChainParams);

        // ROI right and bottom are inclusive pixel indices, never less than 1. A grab width of 640
        // gives r = 639, and a width of 1 gives r = 1.
        pImgChainParams.ParamSet.nROI_r = (GrabSizeX - 1 < 1) ? (1) : (GrabSizeX - 1);
        pImgChainParams.ParamSet.nROI_b = (GrabSizeY - 1 < 1) ? (1) : (GrabSizeY - 1);

        nRetval = AddParamSet(strKey, pImgChainParams);

        return nRetval;
    }



    /// <summary>
    /// Adds an ImgChain for the specified key to the map
    /// </summary>
    /// <param name="strKey">is a string</param>
    /// <param name="pParamClass">mandatory-parameter 'PParamClass' from C++-Interface</param>
    public virtual int AddParamSet(string strKey, CImgChainParams pParamClass)
    {
        int nRetVal;
        // The set is added only when MakeAndAddParamSet succeeds. A failure is reported as
        // CAMCTRL_ERROR_ACCESS.
        bool bRetVal = m_pCamParamSetMap.MakeAndAddParamSet(strKey, pParamClass.ParamSet, false);
        if (bRetVal)
        {
            nRetVal = IImgChainErrors.CAMCTRL_NOERR;
        }
        else
        {
            nRetVal = IImgChainErrors.CAMCTRL_ERROR_ACCESS;
        }

        return nRetVal;
    }



    /// <summary>
    /// Activates the parameters for the specified key
    /// </summary>
    /// <param name="strKey">is a string</param>
    /// <remarks>
    /// Returns one of the CAMCTRL_ errors
    /// </remarks>
    public virtual int ActivateParams(string strKey)
    {
        CCamParamSet pCamParamSet = null;

        int nRetVal;

        pCamParamSet = m_pCamParamSetMap.Get(strKey);

        if (pCamParamSet != null)
        {
            Lock();
            // The active key is switched before ApplyCamSettings runs, because that method reads
            // and writes the set stored under the active key.
            m_strActCamParamsKey = string.Copy(strKey);
            Unlock();

            this.ApplyCamSettings();

            TImgChainParams camParams;

            camParams = new TImgChainParams();

            pCamParamSet.GetParamSet(ref camParams);

            //  apply roi
            this.SetROI(camParams.nROI_l,
                        camParams.nROI_t,
                       (camParams.nROI_r - camParams.nROI_l + 1),
                      (camParams.nROI_b - camParams.nROI_t + 1));
            //  apply calibration params
            m_pCalib.SetCalibrationData(camParams.calibData);

            nRetVal = IImgChainErrors.CAMCTRL_NOERR;
        }
        else
        {
            nRetVal = IImgChainErrors.CAMCTRL_INVALID_PARAMETER;
        }

        return nRetVal;
    }



    /// <summary>
    /// Removes all parameters from the ParamMap
    /// </summary>
    public virtual void RemoveAllParams()
    {
        Lock();

        m_pCamParamSetMap.RemoveAll();

        Unlock();
    }



    /// <summary>
    /// Loads the parameters for the specified key from the current params file
    /// </summary>
    /// <param name="strKey">is a string</param>
    /// <remarks>
    /// Returns one of the CAMCTRL_ errors
    /// </remarks>
    public virtual int LoadParams(string strKey)
    {
        CImgChainParams pImgChainParams = null;

        int nRetVal;

        pImgChainParams = new CImgChainParams();
        Lock();

        bool bRetVal = m_pCamParamSetMap.Load(strKey, pImgChainParams.ParamSet);

        Unlock();

        if (bRetVal)
        {
            nRetVal = IImgChainErrors.CAMCTRL_NOERR;
        }
        else
        {
            nRetVal = IImgChainErrors.CAMCTRL_INVALID_PARAMETER;
        }

        return nRetVal;
    }



    /// <summary>
    /// Stores the parameters for the specified key persistently
    /// </summary>
    /// <param name="strKey">is a string</param>
    /// <remarks>
    /// Returns one of the CAMCTRL_ errors
    /// </remarks>
    public virtual int SaveParams(string strKey)
    {
        Lock();

        bool bRetVal = m_pCamParamSetMap.Save(strKey);

        Unlock();

        int nRetVal;

        if (bRetVal)
        {
            nRetVal = IImgChainErrors.CAMCTRL_NOERR;
        }
        else
        {
            nRetVal = IImgChainErrors.CAMCTRL_INVALID_PARAMETER;
        }

        return nRetVal;
    }



    /// <summary>
    /// Saves all ImgChains persistently to the current ImgChain file
    /// </summary>
    /// <remarks>
    /// Returns one of the CAMCTRL_ errors
    /// </remarks>
    public virtual int SaveAllParams()
    {
        Lock();

        bool bRetVal = m_pCamParamSetMap.SaveAll();

        Unlock();

        int nRetVal;

        if (bRetVal)
        {
            nRetVal = IImgChainErrors.CAMCTRL_NOERR;
        }
        else
        {
            nRetVal = IImgChainErrors.CAMCTRL_UNKNOWN_ERROR;
        }

        return nRetVal;
    }



    /// <summary>
    /// Gets a 'returned' Boolean indicating True if the camera is initialized.
    /// </summary>
    public virtual bool CameraInitialized
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return GrabberInitialized;
        }
    }



    /// <summary>
    /// Used to propagate new acquisition mode to GUI
    /// </summary>
    public virtual event ValueChangedDelegate<int> OnAcqModeChanged
    {
        add
        {
            Lock();

            m_pAcqModeChangedDelegate = (ValueChangedDelegate<int>)Delegate.Combine(m_pAcqModeChangedDelegate, value);

            Unlock();
        }
        remove
        {
            Lock();

            m_pAcqModeChangedDelegate = (ValueChangedDelegate<int>)Delegate.Remove(m_pAcqModeChangedDelegate, value);

            Unlock();
        }
    }

    public virtual void raise_OnAcqModeChanged(int nMode)
    {
        if (m_pAcqModeChangedDelegate != null)
            m_pAcqModeChangedDelegate(nMode);
    }

    /// <summary>
    /// Usually called by OnTick_Preview to set the backlighting according to the specified parameter
    /// </summary>
    public virtual event IAcqSourceControl.LightingDelegate SetLightingRequest
    {
        add
        {
            Lock();

            // Only the first lighting handler is kept. Further subscriptions are silently ignored
            // until that handler is removed.
            if (m_pLightingDelegate == null)
                m_pLightingDelegate = value;

            Unlock();
        }
        remove
        {
            Lock();

            m_pLightingDelegate =
            (IAcqSourceControl.LightingDelegate)Delegate.Remove(m_pLightingDelegate, value);

            Unlock();
        }
    }

    public virtual int raise_SetLightingRequest(double fLighting)
    {
        CImgChainParams oCamParams = null;

        string strImgChainKey = null;

        int nRetVal;
        oCamParams = null;


        // If no lighting handler is registered, the method returns CAMCTRL_NOT_INITIALIZED.
        nRetVal = IImgChainErrors.CAMCTRL_NOT_INITIALIZED;

        Lock();

        //  save new value in cam params
        strImgChainKey = ActKey;

        oCamParams = get_ParamClass(strImgChainKey);

        oCamParams.ParamSet.fLighting = fLighting;

        set_ParamClass(strImgChainKey, oCamParams);


        // The handler runs while the lock is still held.
        if (m_pLightingDelegate != null)
        {
            //  call set lighting function
            nRetVal = m_pLightingDelegate.Invoke(fLighting);
        }


        Unlock();

        return nRetVal;
    }

    public virtual int SetLighting(double fLighting)
    {
        return raise_SetLightingRequest(fLighting);
    }



    /// <summary>
    /// 
    /// </summary>
    public virtual IROI ROIRef
    {
        get
        {
            IROI pRetVal = null;

            Lock();
            pRetVal = m_pROI;
            Unlock();


            return pRetVal;
        }
        set
        {
            Lock();
            m_pROI = value;
            Unlock();
        }
    }



    /// <summary>
    /// 
    /// </summary>
    public virtual IImgCalibration Calibration
    {
        get
        {
            IImgCalibration pRetVal = null;

            Lock();
            pRetVal = m_pCalib;
            Unlock();

            return pRetVal;
        }
        set
        {
            Lock();
            m_pCalib = value;
            Unlock();
        }
    }



    /// <summary>
    /// Returns number of Channels
    /// </summary>
    public virtual int NumChannels
    {
        get
        {
            int nRet;
            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
                nRet = -1;
            }
            else
            {
                Lock();
                nRet = NativeHal.GrabberGetNumChannels(m_poGrabber);
                Unlock();
            }

            return nRet;
        }
    }



    /// <summary>
    /// 
    /// </summary>
    public virtual int ActiveChannel
    {
        get
        {
            int nRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
                nRet = -1;
            }
            else
            {
                Lock();
                nRet = NativeHal.GrabberGetActiveChannel(m_poGrabber);
                Unlock();
            }

            return nRet;
        }
    }



    /// <summary>
    /// Indicates if the grabber is initialized
    /// </summary>
    public virtual bool GrabberInitialized
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool bRet;

            Lock();

            bRet = false;
            if (m_poGrabber != null)
                bRet = NativeHal.GrabberIsInitialized(m_poGrabber);

            Unlock();

            return bRet;
        }
    }



    /// <summary>
    /// Current Mode for PreProc. Image (Taking Vert./HorFlip
    /// in account)
    /// </summary>
    public virtual int MirrorAndRotate
    {
        get
        {
            int nRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
                nRet = -1;
            }
            else
            {
                CLPKFPreProcImage* ppImage;
                nRet = -1;
                Lock();

                ppImage = NativeHal.GrabberGetPreProcImage(m_poGrabber);

                if (ppImage != null)
                    nRet = NativeHal.PreProcGetMirrorAndRotate(ppImage);

                Unlock();

                // The error is raised after the lock has been released, so handlers never run
                // while the lock is held.
                if (ppImage == null)
                {
                    raise_OnImgChainError(
                  GenerateErrorCont(IImgChainErrors.CAMCTRL_ERROR_ACCESS));
                }
            }

            return nRet;
        }
        set
        {
            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));
                return;
            }

            CLPKFPreProcImage* ppImage;
            int nHalRet = NativeHal.HAL_NOT_SUPPORTED;
            Lock();

            ppImage = NativeHal.GrabberGetPreProcImage(m_poGrabber);

            if (ppImage != null)
                nHalRet = NativeHal.PreProcSetMirrorAndRotate(ppImage, value);

            Unlock();

            if (nHalRet != NativeHal.HAL_NOERR)
            {
                raise_OnImgChainError(GenerateErrorCont(CamCtrlError(nHalRet)));
                return;
            }

            WriteActCamParams((ref TImgChainParams tParams) => tParams.nMirrorAndRotate = value);
        }
    }



    /// <summary>
    /// Returns the preprocessed image
    /// </summary>
    /// <param name="pImg">is a IntPtr</param>
    public virtual IntPtr PreProcessImage(IntPtr pImg)
    {
        CLPKFPreProcImage* ppImage;
        IntPtr pRet;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.CAMCTRL_NOT_INITIALIZED));

            return new IntPtr(0);
        }

        pRet = new IntPtr(0);

        Lock();

        // The grabber is switched to this chain's channel before it is accessed, because several
        // chains may share the grabber.
        SetMyChannelIfNotActive();

        ppImage = NativeHal.GrabberGetPreProcImage(m_poGrabber);

        if (ppImage != null)
        {
            pRet = new IntPtr(NativeHal.PreProcProcessImage(ppImage, (byte*)(pImg.ToPointer())));
        }

        Unlock();

        if (ppImage == null)
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.CAMCTRL_ERROR_ACCESS));
        }

        return pRet;
    }



    /// <summary>
    /// Indicates if snap on demand is supported 
    /// </summary>
    public virtual bool IsSnapODSupported 
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return false;
        }
    }



    /// <summary>
    /// Grabs an image and return IntPtr to grabbed image data
    /// </summary>
    /// <param name="bDoPreProc">is a bool</param>
    /// <param name="bSnapOnDemand">is a bool</param>
    /// <remarks>
    /// if bDoPreProc == true the IntPtr returned is a pA to
    /// the preprocessed image, otherwise it points to the raw data.
    /// 
    /// Using SnapOnDemand prevents the system to switch to
    /// the preview -and drop the snapped frame eventually
    /// Works only if the cam and camserver supports it
    /// </remarks>
    public virtual IntPtr Snap(
        [MarshalAs(UnmanagedType.U1)] bool bDoPreProc, 
        [MarshalAs(UnmanagedType.U1)] bool bSnapOnDemand)
    {
        IntPtr pImg;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));

            return new IntPtr(0);
        }

        // A single snap is refused while continuous acquisition is running and not suspended.
        if (ContinousAcqRuns && !ContinousAcqSuspended)
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_ERROR_CONTSNAP_RUNNING_DURING_SINGLE_SNAP));

            return new IntPtr(0);
        }

        // IsSnapODSupported always returns false, so any call with bSnapOnDemand set ends here
        // with an error.
        if (bSnapOnDemand && !IsSnapODSupported)
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_ERROR_SNAPONDEMAND_NOT_SUPPORTED));

            return new IntPtr(0);
        }

        Lock();

        SetMyChannelIfNotActive();

        pImg = new IntPtr(NativeHal.GrabberSnap(m_poGrabber, false, CalcSnapTimeout()));
        // Preprocessing runs only on a non-null frame. It takes the lock again from inside this
        // locked section.
        if (bDoPreProc && (pImg != IntPtr.Zero))
        {
            pImg = PreProcessImage(pImg);
        }

        Unlock();

        return pImg;
    }



    /// <summary>
    /// 
    /// </summary>
    /// <param name="bSnapOnDemand">is a bool</param>
    public virtual int SnapAsync([MarshalAs(UnmanagedType.U1)] bool bSnapOnDemand)
    {
        int nRet;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));

            nRet = IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED;
            return nRet;
        }

        if (ContinousAcqRuns && !ContinousAcqSuspended)
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_ERROR_CONTSNAP_RUNNING_DURING_SINGLE_SNAP));

            nRet = IImgChainErrors.IMGGRAB_ERROR_CONTSNAP_RUNNING_DURING_SINGLE_SNAP;
            return nRet;
        }

        if (bSnapOnDemand && !IsSnapODSupported)
        {
            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_ERROR_SNAPONDEMAND_NOT_SUPPORTED));

            nRet = IImgChainErrors.IMGGRAB_ERROR_SNAPONDEMAND_NOT_SUPPORTED;
            return nRet;
        }

        //  a waiter that has raised OnSnapReady is about to end; inside its handler it cannot
        if (!m_oSingleSnapWaitThread.IsCurrentThread())
            m_oSingleSnapWaitThread.WaitForThreadFinish(2 * CalcSnapTimeout());

        Lock();

        if (m_oSingleSnapWaitThread.IsThreadRunning())
        {
            Unlock();

            raise_OnImgChainError(
                GenerateErrorCont(IImgChainErrors.IMGGRAB_ERROR_BUSY));

            nRet = IImgChainErrors.IMGGRAB_ERROR_BUSY;
            return nRet;
        }

        SetMyChannelIfNotActive();

        //  a signal or a frame left from an earlier snap must not stand for this snap
        m_evSnapReadyHAL.Reset();
        m_pSingleSnapBuffer = IntPtr.Zero;
        nRet = NativeHal.GrabberSnapAsync(m_poGrabber, false);

        //  the waiter thread raises OnSnapReady when the HAL signals the frame
        if (nRet == NativeHal.HAL_NOERR)
            m_oSingleSnapWaitThread.Start(true, (uint)CalcSnapTimeout(), true, null);

        Unlock();

        return nRet;
    }



    private IImgAcquisition.SnapReady _OnSnapReady_event;



    /// <summary>
    /// OnSnapReady is triggered when StartSnapNAndIntegrate end
    /// </summary>
    public virtual event IImgAcquisition.SnapReady OnSnapReady
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            _OnSnapReady_event = (IImgAcquisition.SnapReady)Delegate.Combine(_OnSnapReady_event, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            _OnSnapReady_event = (IImgAcquisition.SnapReady)Delegate.Remove(_OnSnapReady_event, value);
        }
    }



    /// <summary>
    /// Starts an Acquisition Thread in which the specified number of Images 
    /// is grabbed. 
    /// </summary>
    /// <param name="nImgCount">number of images during integration</param>
    /// <param name="bDoPreProc">if true PreProcessing is called</param>
    /// <remarks>
    /// Sends by OnSnapReady (when image is ready)
    /// PImg == NULL if error
    /// </remarks>
    public virtual void StartSnapNAndIntegrate(int nImgCount,
                                              [MarshalAs(UnmanagedType.U1)] bool bDoPreProc)
    {
        GALDELIOSnapNParams pThreadParams = null;

        //  if no snap thread is running
        if(!m_oSnapNWaitThread.IsThreadRunning())
        {
            //  save params
            pThreadParams = new GALDELIOSnapNParams();

            pThreadParams.m_bDoPreProc = bDoPreProc;
            pThreadParams.m_nImgCount  = nImgCount;

            //  do the thread stuff - init, start and set flag
            m_oSnapNWaitThread.Start(true, (uint)CalcSnapTimeout(), true, (object)pThreadParams);
        }
        else
        {
            //raise error handler
            raise_OnSnapReady(new IntPtr(0),
                                0,
                                0,
                                0,
                                IImgAcquisition.EImgChainColorMode.IC_COL_MODE_UNKNOWN,
                                GenerateErrorCont(IImgChainErrors.IMGGRAB_ERROR_BUSY));
        }
    }



    private IImgAcquisition.SnapReady _OnSnapNAndIntegrateReady_event;



    /// <summary>
    /// OnSnapNAndIntegrateReady is triggered when StartSnapNAndIntegrate end
    /// </summary>
    public virtual event IImgAcquisition.SnapReady OnSnapNAndIntegrateReady
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            _OnSnapNAndIntegrateReady_event =
                (IImgAcquisition.SnapReady)Delegate.Combine(_OnSnapNAndIntegrateReady_event, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            _OnSnapNAndIntegrateReady_event =
                (IImgAcquisition.SnapReady)Delegate.Remove(_OnSnapNAndIntegrateReady_event, value);
        }
    }

    protected virtual void raise_OnSnapNAndIntegrateReady(IntPtr pImg, int nWidth, int nHeight, int nBytesPerPixel,
                                                          IImgAcquisition.EImgChainColorMode eColorMode, IErrorContainer pErrCont)
    {
        IImgAcquisition.SnapReady pHandler = _OnSnapNAndIntegrateReady_event;

        if (pHandler != null)
            pHandler(pImg, nWidth, nHeight, nBytesPerPixel, eColorMode, pErrCont);
    }



    /// <summary>
    /// Retrieves the number of the last snapped(hardware snap!)/preview frame.
    /// </summary>
    /// <remarks>
    /// For single snap, first frame starts at "1" and every subsequent call for 
    /// e.g "Snap" increments the number of the frame. 
    /// </remarks>
    public virtual uint LastFrameNumber
    {
        get
        {
            uint nRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
                // uint.MaxValue is returned as the marker for an uninitialised grabber.
                nRet = uint.MaxValue;
            }
            else
            {
                Lock();
                nRet = NativeHal.GrabberGetLastFrameNumber(m_poGrabber);
                Unlock();
            }

            return nRet;
        }
    }



    /// <summary>
    /// Triggered when ContinousAcqFrameReady returns an error in the FilterChainThread
    /// APC (user thread)
    /// </summary>
    public virtual event IImgAcquisition.ContinousAcqFrameReady OnContinousAcqFrameReady
    {
        add
        {
            Lock();

            m_pContinousAcqFrameReadyDelegate = (IImgAcquisition.ContinousAcqFrameReady)Delegate.Combine(m_pContinousAcqFrameReadyDelegate, value);

            // The flag mirrors whether any handler remains once this change is made.
            if (m_pContinousAcqFrameReadyDelegate != null)
                m_bContinousAcqFrameReadyHandlers = true;
            else
                m_bContinousAcqFrameReadyHandlers = false;

            Unlock();
        }
        remove
        {
            Lock();

            m_pContinousAcqFrameReadyDelegate = (IImgAcquisition.ContinousAcqFrameReady)Delegate.Remove(m_pContinousAcqFrameReadyDelegate, value);

            if (m_pContinousAcqFrameReadyDelegate != null)
                m_bContinousAcqFrameReadyHandlers = true;
            else
                m_bContinousAcqFrameReadyHandlers = false;

            Unlock();
        }
    }

    public virtual void raise_OnContinousAcqFrameReady(IImgAcquisition pImgAcq)
    {
        if (m_pContinousAcqFrameReadyDelegate != null)
            m_pContinousAcqFrameReadyDelegate(pImgAcq);
    }

    /// <summary>
    /// Raised, when ContinousAcqFrameReady detects missed frames
    /// </summary>
    /// <param name="nMissedFrames">mandatory-parameter 'pNewValue' from C++-Interface</param>
    public virtual void raise_OnContinousAcqFrameReadyMissedFrames(int nMissedFrames)
    {
        if (m_pContinousAcqFrameReadyMissedFramesDelegate != null)
            m_pContinousAcqFrameReadyMissedFramesDelegate(nMissedFrames);
    }



    /// <summary>
    /// Raised, when ContinousAcqFrameReady detects missed frames
    /// </summary>
    public virtual event ValueChangedDelegate<int> OnContinousAcqFrameReadyMissedFrames
    {
        add
        {
            Lock();

            m_pContinousAcqFrameReadyMissedFramesDelegate = (ValueChangedDelegate<int>)Delegate.Combine(m_pContinousAcqFrameReadyMissedFramesDelegate, value);

            if (m_pContinousAcqFrameReadyMissedFramesDelegate != null)
                m_bRegisterMissedFramesHandlers = true;
            else
                m_bRegisterMissedFramesHandlers = false;

            Unlock();
        }
        remove
        {
            Lock();

            m_pContinousAcqFrameReadyMissedFramesDelegate = (ValueChangedDelegate<int>)Delegate.Remove(m_pContinousAcqFrameReadyMissedFramesDelegate, value);

            if (m_pContinousAcqFrameReadyMissedFramesDelegate != null)
                m_bRegisterMissedFramesHandlers = true;
            else
                m_bRegisterMissedFramesHandlers = false;

            Unlock();
        }
    }



    private IImgAcquisition.AcqStateChanged _OnAcqStateChanged_event;

    /// <summary>
    /// OnAcqStateChanged is the prototype of the callback function 
    /// that is called when the state changes.
    /// </summary>
    public virtual event IImgAcquisition.AcqStateChanged OnAcqStateChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            _OnAcqStateChanged_event = (IImgAcquisition.AcqStateChanged)Delegate.Combine(_OnAcqStateChanged_event, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            _OnAcqStateChanged_event = (IImgAcquisition.AcqStateChanged)Delegate.Remove(_OnAcqStateChanged_event, value);
        }
    }



    /// <summary>
    /// Triggered by ContinousAcq, if FrameReadyHandlers are present 
    /// </summary>
    private bool m_bContinousAcqFrameReadyEnabled;

    /// <summary>
    /// Tells if continous acquisition is active
    /// </summary>
    public virtual bool ContinousAcqFrameReadyEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool bRet;

            Lock();

            bRet = m_bContinousAcqFrameReadyEnabled;

            Unlock();

            return bRet;
        }
    }



    /// <summary>
    /// Tells if continoous acquisition is running
    /// </summary>
    public virtual bool ContinousAcqRuns
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool bRet;
            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
                bRet = false;
            }
            else
            {
                Lock();

                bRet = NativeHal.GrabberIsContinuousAcqRunning(m_poGrabber);

                Unlock();
            }

            return bRet;
        }
    }



    /// <summary>
    /// Tells if continoous acquisition is suspended
    /// </summary>
    public virtual bool ContinousAcqSuspended
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool bRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                   GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
                bRet = false;
            }
            else
            {
                Lock();

                bRet = NativeHal.GrabberIsContinuousAcqSuspended(m_poGrabber);

                Unlock();
            }

            return bRet;
        }
    }



    /// <summary>
    /// Sets the external event which is triggered by GrabCamServer 
    /// when further frames are needed in ContinuousGrab. 
    /// </summary>
    /// <remarks>
    /// Used in TriggeredImgAcq Thread and from ColorCamCtrl to trigger external waiting which minimized
    /// worst case time for the last frames before single frame is taken.
    /// </remarks>
    public virtual void SetStartNextSnapEvent(EventWaitHandle hHandle)
    {
        if (!IsInitialized())
        {
            raise_OnImgChainError(
               GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
        }
        else
        {
            Lock();
            // The native grabber receives the raw OS handle. The EventWaitHandle must stay alive
            // while the grabber may signal it.
            NativeHal.GrabberSetStartNextSnapEvent(m_poGrabber, hHandle.Handle.ToPointer());

            Unlock();
        }
    }



    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Stops a running continoous acquisition and 
    ///		   waits for  the termination or till the timeout is reached   
    ///
    protected void StopContinousAcq_([MarshalAs(UnmanagedType.U1)] bool bAbort)
    {
        if (!IsInitialized())
        {
            raise_OnImgChainError(
               GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
            return;
        }

        if (ContinousAcqRuns)
        {
            // call HAL-stop
            int nHalRet = NativeHal.GrabberStopContinuousAcq(m_poGrabber, bAbort);

            Lock();

            m_bContinousAcqFrameReadyEnabled = false;

            Unlock();

            this.m_evStopContSnapFrameReadyThread.Set();
            //  wait for thread exit

            if (this.m_oContSnapFrameReadyThread.IsThreadRunning())
            {
                this.m_oContSnapFrameReadyThread.WaitForThreadFinish(10000);
            }


            //  check result of StopContinousAcq
            if (nHalRet != NativeHal.HAL_NOERR)
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.IMGGRAB_TIMEOUT));
            }


            // OnAcqStateChanged is raised once the HAL reports that acquisition no longer runs.
            if (!ContinousAcqRuns)
            {
                //  Raise the state Changed function
                raise_OnAcqStateChanged(IImgAcquisition.EAcqState.ACQ_FREE);
            }
        }
    }

    /// <summary>
    /// Stops a running continous acquisition and waits for the termination or till the timeout is reached
    /// </summary>
    public virtual void StopContinousAcq()
    {
        StopContinousAcq_(false);
    }



    /// <summary>
    /// Aborts a running continous acquisition (if possible).
    /// </summary>
    public virtual void AbortContinousAcq()
    {
        StopContinousAcq_(true);
    }



    /// <summary>
    /// Set the thread priority for filter chain thread
    /// </summary>
    /// <param name="nPriority">only accepts specially values!</param>
    /// <returns>
    ///  zero if no error
    ///  Non zero if some errors
    /// </returns>
    public virtual int ChangeContinousAcqThreadPriority(int nPriority)
    {
        int nRet;

        if (!IsInitialized())
        {
            raise_OnImgChainError(
               GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
            nRet = IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED;
        }
        else
        {
            Lock();
            nRet = NativeHal.GrabberSetContinuousAcqThreadPriority(m_poGrabber, nPriority);
            Unlock();
        }

        return nRet;
    }



    /// <summary>
    /// Indicates whether the specified channel has to be rotated by 180 degree
    /// In this case the preprocessing knows (and takes the information), that the
    /// function SetROI is calling functions of the cam server, which expect coord's of a
    /// vertical and horizontal flipped sensor
    /// </summary>
    public virtual bool IsImgRotated
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            bool bRet;

            if (!IsInitialized())
            {
                raise_OnImgChainError(
                    GenerateErrorCont(IImgChainErrors.IMGGRAB_GRABBER_NOT_INITIALIZED));
                bRet = false;
            }
            else
            {
                Lock();

                bRet = NativeHal.GrabberIsImgRotated(m_poGrabber, MyChannel);

                Unlock();
            }

            return bRet;
        }
    }



    /// <summary>
    /// Returns the actual ROI
    /// </summary>
    /// <param name="nOffsX">is a Int32 reference variable</param>
    /// <param name="nOffsY">is a Int32 reference variable</param>
    /// <param name="nSizeX">is a Int32 reference variable</param>
    /// <param name="nSizeY">is a Int32 reference variable</param>
    public virtual int GetROI(ref int nOffsX, 
                                    ref int nOffsY, 
                                    ref int nSizeX, 
                                    ref int nSizeY)
    {
        int nRet;

        // When no ROI object exists, the reference parameters keep their values.
        if (m_pROI == null)
        {
            nRet = IImgChainErrors.CAMCTRL_NOT_INITIALIZED;
        }
        else
        {
            Lock();

            nOffsX = m_pROI.ROI.nOffsX;
            nOffsY = m_pROI.ROI.nOffsY;
            nSizeX = m_pROI.ROI.nROIWidth;
            nSizeY = m_pROI.ROI.nROIHeight;

            Unlock();

            nRet = IImgChainErrors.CAMCTRL_NOERR;
        }
        return nRet; 
    }



    /// <summary>
    /// Sets the ROI based on world coords
    /// </summary>
    /// <param name="fOffsX">is a double</param>
    /// <param name="fOffsY">is a double</param>
    /// <param name="fSizeX">is a double</param>
    /// <param name="fSizeY">is a double</param>
    /// <remarks>
    /// This function assumes, that the CImgCalibration-object is
    /// initialized
    /// </remarks>
    public virtual int SetROI_WorldCoord(double fOffsX, double fOffsY,
                                        double fSizeX , double fSizeY)
    {
        int nDiffX, nDiffY, nOffsX, nOffsY, nSizeX, nSizeY;

        int nRet;
        int nMidX, nMidY;
        TImgChainParams camparams;

        camparams = new TImgChainParams();

        this.GetActCamParams(ref camparams);

        //  Get the MidOffsets
        Lock();
        nMidX = m_pROI.ROI.nWidth /2;
        nMidY = m_pROI.ROI.nHeight /2;
        Unlock();

        //	transform world coordinates to pixels
        fOffsX = fOffsX / camparams.calibData.fFactorX;
        fOffsY = fOffsY / camparams.calibData.fFactorY;

        fSizeX = fSizeX / camparams.calibData.fFactorX;
        fSizeY = fSizeY / camparams.calibData.fFactorY;
        // Pixel values are rounded half away from zero: 2.5 becomes 3, and -2.5 becomes -3.
        nOffsX = (fOffsX > 0) ? ((int)(fOffsX + 0.5) ) : ((int)(fOffsX - 0.5));
        nOffsY = (fOffsY > 0) ? ((int)(fOffsY + 0.5) ) : ((int)(fOffsY - 0.5));
        nSizeX = (fSizeX > 0) ? ((int)(fSizeX + 0.5) ) : ((int)(fSizeX - 0.5));
        nSizeY = (fSizeY > 0) ? ((int)(fSizeY + 0.5) ) : ((int)(fSizeY - 0.5));

        // The ROI offset is measured from the image centre. For a 640-pixel-wide image, nMidX =
        // 320, so a world offset of 250 px gives 320 - 250 = 70.
        nDiffX = (nMidX) - (nOffsX);
        nDiffY = (nMidY) - (nOffsY);

        nRet = SetROI(nDiffX, nDiffY, nSizeX, nSizeY);

        return nRet;
    }



    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Returns the actual ROI in world coords
    ///   
    /// @param fOffsX   (out) x offset of ROI in world coords
    /// @param fOffsY   (out) y offset of ROI in world coords
    /// @param fSizeX   (out) width of the ROI in world coords
    /// @param fSizeY   (out) height of the ROI in world coords 
    /// 
    /// @retval 
    /// IImgChainErrors.CAMCTRL_NOERR
    public virtual int GetROI_WorldCoord(ref double fOffsX, 
                                                    ref double fOffsY,
                                                    ref double fSizeX, 
                                                    ref double fSizeY)
    {
        int nRet;
        int nDiffX, nDiffY, nSizeX, nSizeY;
        double fMidX, fMidY;
        int nMaxX, nMaxY;
        TImgChainParams camparams;

        camparams = new TImgChainParams();

        this.GetActCamParams(ref camparams);

        Lock();
        nMaxX = m_pROI.ROI.nWidth;
        nMaxY = m_pROI.ROI.nHeight;

        Unlock();

        fMidX = camparams.calibData.fFactorX * (nMaxX) / 2.0;
        fMidY = camparams.calibData.fFactorY * (nMaxY) / 2.0;

        nDiffX = -1;
        nDiffY = -1;
        nSizeX = -1;
        nSizeY = -1;

        // The -1 presets are what is returned if GetROI finds no ROI object.
        GetROI(ref nDiffX,
                ref nDiffY,
                ref nSizeX,
                ref nSizeY);

        //  Convert SizeX, SizeY to world coords
        fSizeX = nSizeX * camparams.calibData.fFactorX;
        fSizeY = nSizeY * camparams.calibData.fFactorY;

        //  Convert OffsX, OffsY to world coords
        fOffsX = fMidX - (nDiffX) * camparams.calibData.fFactorX;
        fOffsY = fMidY - (nDiffY) * camparams.calibData.fFactorY;

        nRet = IImgChainErrors.CAMCTRL_NOERR;

        return nRet;
    }


    public void Dispose()
    {
        this.Dispose(true);

        System.GC.SuppressFinalize(this);
    }

    #endregion 'public members'


    #region 'protected members'

    //
    //  Locking mechanism
    //
    private GALDELIOImgChainSync m_lock;

    //
    //  Locking mechanism for accessing methods in image chain class
    //  incl. setting backlight.
    //
    private static bool m_bEALock = false;
    private GALDELIOImgChainEASync m_EALock;



    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Locks exclusive access for the calling thread
    protected void Lock()
    {
        this.m_lock.LPKFICLock();
    }


    //////////////////////////////////////////////////////////////////////////
    ///
    ///	@brief Unlocks exclusive access for the calling thread
    protected void Unlock()
    {
        this.m_lock.LPKFICUnlock();
    }


    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both paths run the same cleanup, so explicit disposal and finalisation release the same
        // objects.
        if (disposing)
        {
            this.InnerDispose();
        }
        else
        {
            this.InnerFinalize();
        }
    }

    private void InnerDispose()
    {
        this.InnerFinalize();
    }

    private void InnerFinalize()
    {
        IDisposable pDisposable = this.m_lock;

        if (pDisposable != null)
            pDisposable.Dispose();

        IDisposable pDisposable1 = this.m_EALock as IDisposable;

        if (pDisposable1 != null)
            pDisposable1.Dispose();

        IDisposable pDisposable2 = this.m_oSnapNWaitThread;

        if (pDisposable2 != null)
            pDisposable2.Dispose();

        IDisposable pDisposable3 = this.m_oSingleSnapWaitThread;

        if (pDisposable3 != null)
            pDisposable3.Dispose();

        IDisposable pDisposable4 = this.m_oContSnapFrameReadyThread;

        if (pDisposable4 != null)
            pDisposable4.Dispose();

        this.FreeIFImpls();
    }

    #endregion 'protected members'
}
