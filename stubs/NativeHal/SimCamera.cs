// STAND-IN for the native camera layer (a device and its drivers, not rebuilt here): one simulated
// image chain. Camera control, grabber, pre-processing, file grabber and MIL views share its address.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

/// <summary>
/// A simulated image chain: camera, grabber and their views behind one native address.
/// All state is guarded by the private lock object m_oSync.
/// </summary>
public sealed unsafe class SimCamera
{
    /// <summary>
    /// A parameter the device supports: its range, value and auto mode
    /// </summary>
    private sealed class Param
    {
        /// <summary>Smallest value</summary>
        public double m_fMin;
        /// <summary>Largest value</summary>
        public double m_fMax;
        /// <summary>Current value</summary>
        public double m_fValue;
        /// <summary>The parameter has an auto mode</summary>
        public bool m_bAutoAllowed;
        /// <summary>The auto mode is on</summary>
        public bool m_bAuto;
    }

    /// <summary>Number of frame buffers in the ring</summary>
    private const int RING_SIZE = 4;

    /// <summary>Guards all state of the device</summary>
    private readonly object m_oSync = new object();
    /// <summary>The parameters the device supports</summary>
    private readonly Dictionary<NativeHal.ECamParam, Param> m_mapParams = new Dictionary<NativeHal.ECamParam, Param>();
    /// <summary>Frame buffers; frame n is made into slot n % RING_SIZE</summary>
    private readonly IntPtr[] m_aRing = new IntPtr[RING_SIZE];
    /// <summary>Output buffer of the pre-processing</summary>
    private readonly IntPtr m_pOut;
    /// <summary>The native address: holds the handle of this object</summary>
    private readonly IntPtr m_pAddress;
    /// <summary>Full frame width</summary>
    private readonly int m_nWidth;
    /// <summary>Full frame height</summary>
    private readonly int m_nHeight;
    /// <summary>Name of the image chain</summary>
    private readonly string m_strName;
    /// <summary>Colour mode of the frames (NativeHal.COLMODE_)</summary>
    private readonly int m_nColorMode;
    /// <summary>Bytes per pixel of the frames</summary>
    private readonly int m_nBytesPerPixel;
    /// <summary>Number of grabber channels</summary>
    private readonly int m_nNumChannels;
    /// <summary>Names of the acquisition modes</summary>
    private readonly string[] m_astrAcqModes;
    /// <summary>Handle of this object, stored at the native address</summary>
    private GCHandle m_hHandle;
    /// <summary>Number of the newest frame</summary>
    private uint m_nFrameNo;
    /// <summary>Number of dropped frames</summary>
    private uint m_nDrops;
    /// <summary>Load interval of the file grabber in ms</summary>
    private uint m_nLoadInterval = 200;
    /// <summary>The newest frame has been fetched</summary>
    private bool m_bFetched;
    /// <summary>Frame-drop counting enabled</summary>
    private bool m_bDropEnabled;
    /// <summary>The camera is unplugged</summary>
    private bool m_bUnplugged;
    /// <summary>The device has been freed</summary>
    private bool m_bFreed;
    /// <summary>The acquisition thread is to end</summary>
    private bool m_bStop;
    /// <summary>The own settings dialog has been shown</summary>
    private bool m_bDlgShown;
    /// <summary>DirectShow (USB camera) grabber</summary>
    private bool m_bIsDirectShow;
    /// <summary>Grabber that plays an image file sequence</summary>
    private bool m_bIsFileGrabber;
    /// <summary>Frame grabber with a MIL interface</summary>
    private bool m_bHasMIL;
    /// <summary>The camera brings its own settings dialog</summary>
    private bool m_bHasOwnSettingsDlg;
    /// <summary>Frame-drop counting supported</summary>
    private bool m_bFrameDropSupported;
    /// <summary>Channel the grabber acquires from</summary>
    private int m_nActiveChannel;
    /// <summary>Mirror/rotate mode 0..7</summary>
    private int m_nMode;
    /// <summary>Region of interest: left offset</summary>
    private int m_nRoiX;
    /// <summary>Region of interest: top offset</summary>
    private int m_nRoiY;
    /// <summary>Region of interest: width</summary>
    private int m_nRoiWidth;
    /// <summary>Region of interest: height</summary>
    private int m_nRoiHeight;
    /// <summary>Priority of the acquisition thread</summary>
    private ThreadPriority m_ePriority = ThreadPriority.Normal;
    /// <summary>The acquisition thread, null when it does not run</summary>
    private Thread m_oAcqThread;
    /// <summary>The thread of the last SnapAsync</summary>
    private Thread m_oSnapThread;
    /// <summary>Signalled for each finished frame</summary>
    private EventWaitHandle m_evSnapReady;
    /// <summary>Signalled when continuous acquisition starts the next frame</summary>
    private EventWaitHandle m_evStartNext;
    /// <summary>Registered camera callback object</summary>
    private CLPKFCameraCallbacks* m_poCameraCallbacks;
    /// <summary>Registered grabber callback object</summary>
    private CLPKFGrabberCallbacks* m_poGrabberCallbacks;

    /// <summary>Name of the image chain</summary>
    internal string Name
    {
        get { return m_strName; }
    }

    /// <summary>Index of the USB camera this grabber holds, -1 when none (guarded by SimSystem)</summary>
    internal int UsbCam = -1;

    /// <summary>
    /// Creates the device with its acquisition mode parameter, frame buffers and native address
    /// </summary>
    internal SimCamera(string strName, int nColorMode, int nWidth, int nHeight, int nChannels, params string[] astrAcqModes)
    {
        int nSize;

        m_strName = strName;
        m_nColorMode = nColorMode;
        m_nBytesPerPixel = nColorMode == NativeHal.COLMODE_RGB24 ? 3 : 1;
        m_nRoiWidth = nWidth;
        m_nWidth = nWidth;
        m_nRoiHeight = nHeight;
        m_nHeight = nHeight;
        m_nNumChannels = nChannels;
        m_astrAcqModes = astrAcqModes;
        AddParam(NativeHal.ECamParam.CP_ACQMODE, 0, astrAcqModes.Length - 1, 0);
        nSize = nWidth * nHeight * BytesPerPixel;
        for (int i = 0; i < RING_SIZE; i++)
        {
            m_aRing[i] = Marshal.AllocHGlobal(nSize);
        }
        m_pOut = Marshal.AllocHGlobal(nSize);
        m_hHandle = GCHandle.Alloc(this);
        m_pAddress = Marshal.AllocHGlobal(IntPtr.Size);
        *(IntPtr*)m_pAddress = GCHandle.ToIntPtr(m_hHandle);
    }

    /// <summary>Adds a parameter the device supports (configuration time)</summary>
    internal SimCamera AddParam(NativeHal.ECamParam eParam, double fMin, double fMax, double fValue, bool bAutoAllowed = false)
    {
        Param pParam = new Param();

        pParam.m_fMin = fMin;
        pParam.m_fMax = fMax;
        pParam.m_fValue = fValue;
        pParam.m_bAutoAllowed = bAutoAllowed;
        m_mapParams[eParam] = pParam;
        return this;
    }

    /// <summary>The native address of the image chain</summary>
    internal void* Ptr
    {
        get { return (void*)m_pAddress; }
    }

    /// <summary>The simulated device behind any of the native struct pointers of an image chain</summary>
    public static SimCamera Of(void* pStruct)
    {
        return (SimCamera)GCHandle.FromIntPtr(*(IntPtr*)pStruct).Target;
    }

    /// <summary>Stops the device and frees its buffers, address and handle</summary>
    internal void Free()
    {
        Thread oSnapThread;

        StopContinuous();
        lock (m_oSync)
        {
            m_bFreed = true;
            oSnapThread = m_oSnapThread;
        }
        if (oSnapThread != null)
        {
            oSnapThread.Join(2000);
        }
        lock (m_oSync)
        {
            foreach (IntPtr pBuffer in m_aRing)
            {
                Marshal.FreeHGlobal(pBuffer);
            }
            Marshal.FreeHGlobal(m_pOut);
            Marshal.FreeHGlobal(m_pAddress);
            m_hHandle.Free();
            m_evStartNext = null;
            m_evSnapReady = null;
            m_poCameraCallbacks = null;
            m_poGrabberCallbacks = null;
        }
    }

    #region device kind

    /// <summary>DirectShow (USB camera) grabber</summary>
    public bool IsDirectShow
    {
        get { return m_bIsDirectShow; }
        internal set { m_bIsDirectShow = value; }
    }

    /// <summary>Grabber that plays an image file sequence</summary>
    public bool IsFileGrabber
    {
        get { return m_bIsFileGrabber; }
        internal set { m_bIsFileGrabber = value; }
    }

    /// <summary>Frame grabber with a MIL interface</summary>
    public bool HasMIL
    {
        get { return m_bHasMIL; }
        internal set { m_bHasMIL = value; }
    }

    /// <summary>The camera brings its own settings dialog</summary>
    public bool HasOwnSettingsDlg
    {
        get { return m_bHasOwnSettingsDlg; }
        internal set { m_bHasOwnSettingsDlg = value; }
    }

    /// <summary>Frame-drop counting supported</summary>
    public bool FrameDropSupported
    {
        get { return m_bFrameDropSupported; }
        internal set { m_bFrameDropSupported = value; }
    }

    /// <summary>Colour mode of the frames (NativeHal.COLMODE_)</summary>
    public int ColorMode
    {
        get { return m_nColorMode; }
    }

    /// <summary>Bytes per pixel of the frames</summary>
    public int BytesPerPixel
    {
        get { return m_nBytesPerPixel; }
    }

    /// <summary>Number of grabber channels</summary>
    public int NumChannels
    {
        get { return m_nNumChannels; }
    }

    /// <summary>Names of the acquisition modes</summary>
    public string[] AcqModes
    {
        get { return m_astrAcqModes; }
    }

    /// <summary>Grabber channel the camera is wired to (channel 0 on every simulated grabber)</summary>
    public int Channel
    {
        get { return 0; }
    }

    /// <summary>True while the configuration holding the device exists</summary>
    public bool Initialized
    {
        get
        {
            lock (m_oSync)
            {
                return !m_bFreed;
            }
        }
    }

    #endregion

    #region camera control

    /// <summary>Reads a parameter; HAL_NOT_SUPPORTED when the device lacks it</summary>
    public int GetParam(NativeHal.ECamParam eParam, double* pfValue, bool* pbAuto)
    {
        Param pParam;

        lock (m_oSync)
        {
            if (!m_mapParams.TryGetValue(eParam, out pParam))
            {
                return NativeHal.HAL_NOT_SUPPORTED;
            }
            if (pfValue != null)
            {
                *pfValue = pParam.m_fValue;
            }
            if (pbAuto != null)
            {
                *pbAuto = pParam.m_bAutoAllowed && pParam.m_bAuto;
            }
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>Writes a parameter; HAL_NOT_SUPPORTED when the device lacks it, HAL_OUT_OF_RANGE outside its range</summary>
    public int SetParam(NativeHal.ECamParam eParam, double fValue, bool bAuto)
    {
        Param pParam;

        lock (m_oSync)
        {
            if (!m_mapParams.TryGetValue(eParam, out pParam))
            {
                return NativeHal.HAL_NOT_SUPPORTED;
            }
            if (!(fValue >= pParam.m_fMin && fValue <= pParam.m_fMax))
            {
                return NativeHal.HAL_OUT_OF_RANGE;
            }
            pParam.m_fValue = fValue;
            pParam.m_bAuto = pParam.m_bAutoAllowed && bAuto;
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>Name of acquisition mode nMode, null outside the range</summary>
    public string AcqModeName(int nMode)
    {
        if (nMode >= 0 && nMode < AcqModes.Length)
        {
            return AcqModes[nMode];
        }
        return null;
    }

    /// <summary>"Shows" the own settings dialog (no real window); HAL_NOT_SUPPORTED without one</summary>
    public int ShowSettingsDlg()
    {
        if (!HasOwnSettingsDlg)
        {
            return NativeHal.HAL_NOT_SUPPORTED;
        }
        lock (m_oSync)
        {
            m_bDlgShown = true;
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>True once the own settings dialog has been shown</summary>
    public bool SettingsDlgShown
    {
        get
        {
            lock (m_oSync)
            {
                return m_bDlgShown;
            }
        }
    }

    /// <summary>Registered camera callback object (null when none)</summary>
    public CLPKFCameraCallbacks* CameraCallbacks
    {
        get
        {
            lock (m_oSync)
            {
                return m_poCameraCallbacks;
            }
        }
        set
        {
            lock (m_oSync)
            {
                m_poCameraCallbacks = value;
            }
        }
    }

    /// <summary>Registered grabber callback object (null when none)</summary>
    public CLPKFGrabberCallbacks* GrabberCallbacks
    {
        get
        {
            lock (m_oSync)
            {
                return m_poGrabberCallbacks;
            }
        }
        set
        {
            lock (m_oSync)
            {
                m_poGrabberCallbacks = value;
            }
        }
    }

    #endregion

    #region channels and geometry

    /// <summary>Channel the grabber acquires from</summary>
    public int ActiveChannel
    {
        get
        {
            lock (m_oSync)
            {
                return m_nActiveChannel;
            }
        }
    }

    /// <summary>Switches the channel; HAL_OUT_OF_RANGE outside 0..NumChannels-1</summary>
    public int SetActiveChannel(int nChannel)
    {
        if (nChannel < 0 || nChannel >= NumChannels)
        {
            return NativeHal.HAL_OUT_OF_RANGE;
        }
        lock (m_oSync)
        {
            m_nActiveChannel = nChannel;
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>True when channel nChannel delivers rotated images: no simulated camera is mounted rotated</summary>
    public bool IsRotated(int nChannel)
    {
        return false;
    }

    /// <summary>Full frame size</summary>
    public int GetGrabSize(int* pnWidth, int* pnHeight)
    {
        *pnWidth = m_nWidth;
        *pnHeight = m_nHeight;
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Region of interest (metadata; frames stay full size)</summary>
    public int GetROI(int* pnOffsX, int* pnOffsY, int* pnWidth, int* pnHeight)
    {
        lock (m_oSync)
        {
            *pnOffsX = m_nRoiX;
            *pnOffsY = m_nRoiY;
            *pnWidth = m_nRoiWidth;
            *pnHeight = m_nRoiHeight;
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Sets the region of interest; HAL_OUT_OF_RANGE when it leaves the frame</summary>
    public int SetROI(int nOffsX, int nOffsY, int nWidth, int nHeight)
    {
        if (nOffsX < 0 || nOffsY < 0 || nWidth < 1 || nHeight < 1 || nOffsX > m_nWidth - nWidth || nOffsY > m_nHeight - nHeight)
        {
            return NativeHal.HAL_OUT_OF_RANGE;
        }
        lock (m_oSync)
        {
            m_nRoiX = nOffsX;
            m_nRoiY = nOffsY;
            m_nRoiWidth = nWidth;
            m_nRoiHeight = nHeight;
        }
        return NativeHal.HAL_NOERR;
    }

    #endregion

    #region frames

    /// <summary>Value of a parameter, fDefault when the device lacks it (caller holds the lock)</summary>
    private double Value(NativeHal.ECamParam eParam, double fDefault = 0)
    {
        Param pParam;

        if (m_mapParams.TryGetValue(eParam, out pParam))
        {
            return pParam.m_fValue;
        }
        return fDefault;
    }

    /// <summary>Frame period in ms at the device's frame rate</summary>
    private int Period()
    {
        return (int)(1000 / Value(NativeHal.ECamParam.CP_FPS));
    }

    /// <summary>A pixel value limited to 0..255</summary>
    private static byte Clamp(double fValue)
    {
        if (fValue <= 0)
        {
            return 0;
        }
        if (fValue >= 255)
        {
            return 255;
        }
        return (byte)fValue;
    }

    /// <summary>Makes the next frame into the next ring slot (caller holds the lock)</summary>
    private void MakeFrame()
    {
        uint nFrame;
        byte* pDst;
        double fExposure;
        double fADGain;
        double fRed;
        double fGreen;
        double fBlue;
        double fValue;

        if (m_bDropEnabled && m_nFrameNo > 0 && !m_bFetched)
        {
            m_nDrops++;
        }
        m_bFetched = false;
        nFrame = ++m_nFrameNo;
        pDst = (byte*)m_aRing[nFrame % RING_SIZE];
        fExposure = Value(NativeHal.ECamParam.CP_EXPOSURE);
        fADGain = Value(NativeHal.ECamParam.CP_ADGAIN);
        fRed = Value(NativeHal.ECamParam.CP_GAIN_RED) / 50;
        fGreen = Value(NativeHal.ECamParam.CP_GAIN_GREEN) / 50;
        fBlue = Value(NativeHal.ECamParam.CP_GAIN_BLUE) / 50;
        for (int nY = 0; nY < m_nHeight; nY++)
        {
            for (int nX = 0; nX < m_nWidth; nX++)
            {
                fValue = (nX + 2 * nY) % 64 + 8 * (nFrame % 4) + fExposure;
                if (BytesPerPixel == 1)
                {
                    *pDst++ = Clamp(fValue + fADGain);
                }
                else
                {
                    *pDst++ = Clamp(fValue * fRed);
                    *pDst++ = Clamp(fValue * fGreen);
                    *pDst++ = Clamp(fValue * fBlue);
                }
            }
        }
    }

    /// <summary>The ring slot of the newest frame</summary>
    private byte* Newest
    {
        get { return (byte*)m_aRing[m_nFrameNo % RING_SIZE]; }
    }

    /// <summary>Makes the next frame synchronously (it counts as fetched); null when unplugged</summary>
    public byte* Snap()
    {
        lock (m_oSync)
        {
            if (m_bUnplugged || m_bFreed)
            {
                return null;
            }
            MakeFrame();
            m_bFetched = true;
            return Newest;
        }
    }

    /// <summary>Makes the next frame after one frame period on a background thread and signals the snap-ready event</summary>
    public int SnapAsync()
    {
        int nPeriod;

        lock (m_oSync)
        {
            if (m_bUnplugged)
            {
                return NativeHal.HAL_DISCONNECTED;
            }
            if (m_oAcqThread != null || m_bFreed)
            {
                return NativeHal.HAL_FAILED;
            }
            nPeriod = IsFileGrabber ? 20 : Math.Min(50, Period());
            m_oSnapThread = new Thread(new ParameterizedThreadStart(SnapThread));
            m_oSnapThread.IsBackground = true;
            m_oSnapThread.Start(nPeriod);
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>Thread of SnapAsync: waits oPeriod ms, makes the next frame and signals the snap-ready event</summary>
    private void SnapThread(object oPeriod)
    {
        EventWaitHandle evReady;

        Thread.Sleep((int)oPeriod);
        lock (m_oSync)
        {
            if (m_bFreed || m_bUnplugged)
            {
                return;
            }
            MakeFrame();
            evReady = m_evSnapReady;
        }
        if (evReady != null)
        {
            evReady.Set();
        }
    }

    /// <summary>A wrapper that signals the event behind a raw OS handle (null for IntPtr.Zero)</summary>
    private static EventWaitHandle Wrap(IntPtr hEvent)
    {
        EventWaitHandle evWrapper;
        SafeWaitHandle hOwn;

        if (hEvent == IntPtr.Zero)
        {
            return null;
        }
        evWrapper = new EventWaitHandle(false, EventResetMode.AutoReset);
        hOwn = evWrapper.SafeWaitHandle;
        evWrapper.SafeWaitHandle = new SafeWaitHandle(hEvent, false);
        hOwn.Dispose();
        return evWrapper;
    }

    /// <summary>Registers the event signalled for each finished frame (IntPtr.Zero clears it)</summary>
    public int SetSnapReadyEvent(IntPtr hEvent)
    {
        EventWaitHandle evSnapReady = Wrap(hEvent);

        lock (m_oSync)
        {
            m_evSnapReady = evSnapReady;
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Registers the event signalled when continuous acquisition starts the next frame (IntPtr.Zero clears it)</summary>
    public void SetStartNextSnapEvent(IntPtr hEvent)
    {
        EventWaitHandle evStartNext = Wrap(hEvent);

        lock (m_oSync)
        {
            m_evStartNext = evStartNext;
        }
    }

    /// <summary>The newest frame (it counts as fetched), null when there is none</summary>
    public byte* GetLastBuffer()
    {
        lock (m_oSync)
        {
            if (m_nFrameNo == 0 || m_bFreed)
            {
                return null;
            }
            m_bFetched = true;
            return Newest;
        }
    }

    /// <summary>Number of the newest frame, 0 before the first</summary>
    public uint LastFrameNumber
    {
        get
        {
            lock (m_oSync)
            {
                return m_nFrameNo;
            }
        }
    }

    /// <summary>Interval in ms at which the file grabber loads the next image</summary>
    public uint LoadInterval
    {
        get
        {
            lock (m_oSync)
            {
                return m_nLoadInterval;
            }
        }
        set
        {
            lock (m_oSync)
            {
                m_nLoadInterval = value;
            }
        }
    }

    #endregion

    #region continuous acquisition

    /// <summary>Starts the acquisition thread; HAL_DISCONNECTED when unplugged, HAL_FAILED when it runs</summary>
    public int StartContinuous()
    {
        lock (m_oSync)
        {
            if (m_bUnplugged)
            {
                return NativeHal.HAL_DISCONNECTED;
            }
            if (m_oAcqThread != null || m_bFreed)
            {
                return NativeHal.HAL_FAILED;
            }
            m_bStop = false;
            m_oAcqThread = new Thread(new ThreadStart(AcqLoop));
            m_oAcqThread.IsBackground = true;
            m_oAcqThread.Priority = m_ePriority;
            m_oAcqThread.Name = Name + " acquisition";
            m_oAcqThread.Start();
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>Thread of the continuous acquisition: one frame per period until it is stopped</summary>
    private void AcqLoop()
    {
        EventWaitHandle evNext;
        EventWaitHandle evReady;

        while (true)
        {
            lock (m_oSync)
            {
                if (!m_bStop)
                {
                    Monitor.Wait(m_oSync, IsFileGrabber ? (int)Math.Min(m_nLoadInterval, int.MaxValue) : Period());
                }
                if (m_bStop)
                {
                    return;
                }
                if (m_bUnplugged)
                {
                    continue;
                }
                evNext = m_evStartNext;
            }
            if (evNext != null)
            {
                evNext.Set();
            }
            lock (m_oSync)
            {
                if (m_bStop)
                {
                    return;
                }
                MakeFrame();
                evReady = m_evSnapReady;
            }
            if (evReady != null)
            {
                evReady.Set();
            }
        }
    }

    /// <summary>Stops and joins the acquisition thread; HAL_TIMEOUT when it does not end within 2 s</summary>
    public int StopContinuous()
    {
        Thread oAcqThread;

        lock (m_oSync)
        {
            oAcqThread = m_oAcqThread;
            if (oAcqThread == null)
            {
                return NativeHal.HAL_NOERR;
            }
            m_bStop = true;
            Monitor.PulseAll(m_oSync);
        }
        if (!oAcqThread.Join(2000))
        {
            return NativeHal.HAL_TIMEOUT;
        }
        lock (m_oSync)
        {
            if (m_oAcqThread == oAcqThread)
            {
                m_oAcqThread = null;
            }
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>True while continuous acquisition runs</summary>
    public bool ContinuousRunning
    {
        get
        {
            lock (m_oSync)
            {
                return m_oAcqThread != null;
            }
        }
    }

    /// <summary>True while continuous acquisition is suspended (nothing suspends it here)</summary>
    public bool ContinuousSuspended
    {
        get { return false; }
    }

    /// <summary>Priority of the acquisition thread, -2 (lowest) .. 2 (highest); HAL_OUT_OF_RANGE otherwise</summary>
    public int SetThreadPriority(int nPriority)
    {
        if (nPriority < -2 || nPriority > 2)
        {
            return NativeHal.HAL_OUT_OF_RANGE;
        }
        lock (m_oSync)
        {
            m_ePriority = (ThreadPriority)(nPriority + 2);
            if (m_oAcqThread != null && m_oAcqThread.IsAlive)
            {
                m_oAcqThread.Priority = m_ePriority;
            }
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Enables or disables frame-drop counting (only where supported)</summary>
    public void EnableFrameDrop(bool bEnable)
    {
        if (FrameDropSupported)
        {
            lock (m_oSync)
            {
                m_bDropEnabled = bEnable;
            }
        }
    }

    /// <summary>Frame-drop counting enabled</summary>
    public bool FrameDropEnabled
    {
        get
        {
            lock (m_oSync)
            {
                return m_bDropEnabled;
            }
        }
    }

    /// <summary>New frames made while the previous one was never fetched (while counting was enabled)</summary>
    public uint FrameDropCount
    {
        get
        {
            lock (m_oSync)
            {
                return m_nDrops;
            }
        }
    }

    /// <summary>Resets the frame-drop count</summary>
    public void ResetFrameDrop()
    {
        lock (m_oSync)
        {
            m_nDrops = 0;
        }
    }

    /// <summary>Device side: the camera is unplugged and delivers no more frames; a running acquisition
    /// is left to the caller's stop. Gives the registered error callback's function pointer (IntPtr.Zero
    /// when none) for the caller to call.</summary>
    internal IntPtr Disconnect()
    {
        lock (m_oSync)
        {
            m_bUnplugged = true;
            if (m_poGrabberCallbacks == null)
            {
                return IntPtr.Zero;
            }
            return m_poGrabberCallbacks->m_pfnError;
        }
    }

    #endregion

    #region pre-processing

    /// <summary>Mirror/rotate mode 0..7</summary>
    public int MirrorAndRotate
    {
        get
        {
            lock (m_oSync)
            {
                return m_nMode;
            }
        }
    }

    /// <summary>Sets the mirror/rotate mode; HAL_OUT_OF_RANGE outside 0..7</summary>
    public int SetMirrorAndRotate(int nMode)
    {
        if (nMode < 0 || nMode > 7)
        {
            return NativeHal.HAL_OUT_OF_RANGE;
        }
        lock (m_oSync)
        {
            m_nMode = nMode;
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Mirrors/rotates a full frame into the device's own output buffer and returns it</summary>
    public byte* Process(byte* pSrc)
    {
        bool bSwap;
        int nOutWidth;
        int nOutHeight;
        int nBytesPerPixel;
        int nSrcX;
        int nSrcY;
        byte* pDst;
        byte* pSrcPixel;

        lock (m_oSync)
        {
            if (pSrc == null || m_bFreed)
            {
                return null;
            }
            bSwap = m_nMode == 3 || m_nMode >= 5;
            nOutWidth = bSwap ? m_nHeight : m_nWidth;
            nOutHeight = bSwap ? m_nWidth : m_nHeight;
            nBytesPerPixel = BytesPerPixel;
            pDst = (byte*)m_pOut;
            for (int nY = 0; nY < nOutHeight; nY++)
            {
                for (int nX = 0; nX < nOutWidth; nX++)
                {
                    switch (m_nMode)
                    {
                        case 1:
                            nSrcX = m_nWidth - 1 - nX;
                            nSrcY = nY;
                            break;
                        case 2:
                            nSrcX = nX;
                            nSrcY = m_nHeight - 1 - nY;
                            break;
                        case 3:
                            nSrcX = nY;
                            nSrcY = m_nHeight - 1 - nX;
                            break;
                        case 4:
                            nSrcX = m_nWidth - 1 - nX;
                            nSrcY = m_nHeight - 1 - nY;
                            break;
                        case 5:
                            nSrcX = m_nWidth - 1 - nY;
                            nSrcY = nX;
                            break;
                        case 6:
                            nSrcX = nY;
                            nSrcY = nX;
                            break;
                        case 7:
                            nSrcX = m_nWidth - 1 - nY;
                            nSrcY = m_nHeight - 1 - nX;
                            break;
                        default:
                            nSrcX = nX;
                            nSrcY = nY;
                            break;
                    }
                    pSrcPixel = pSrc + (nSrcY * m_nWidth + nSrcX) * nBytesPerPixel;
                    for (int nByte = 0; nByte < nBytesPerPixel; nByte++)
                    {
                        *pDst++ = pSrcPixel[nByte];
                    }
                }
            }
            return (byte*)m_pOut;
        }
    }

    /// <summary>Size of the processed images for the current mode (width and height swap for 3, 5, 6, 7)</summary>
    public int GetProcessedSize(int* pnWidth, int* pnHeight)
    {
        bool bSwap;

        lock (m_oSync)
        {
            bSwap = m_nMode == 3 || m_nMode >= 5;
            *pnWidth = bSwap ? m_nHeight : m_nWidth;
            *pnHeight = bSwap ? m_nWidth : m_nHeight;
        }
        return NativeHal.HAL_NOERR;
    }

    #endregion

    #region MIL

    /// <summary>Grid calibration: the marks span the image; gives world units per pixel and the grid angle</summary>
    public int Calibrate(byte* pImage, int nWidth, int nHeight, BACalibInputData* pInput, double* pfFactorX, double* pfFactorY, double* pfAngle)
    {
        if (pImage == null || nWidth < 1 || nHeight < 1 || pInput == null)
        {
            return NativeHal.HAL_FAILED;
        }
        if (pInput->nMarkCountX < 2 || pInput->nMarkCountY < 2 || !(pInput->fGridDistX > 0) || !(pInput->fGridDistY > 0))
        {
            return NativeHal.HAL_OUT_OF_RANGE;
        }
        *pfFactorX = pInput->fGridDistX * (pInput->nMarkCountX - 1) / nWidth;
        *pfFactorY = pInput->fGridDistY * (pInput->nMarkCountY - 1) / nHeight;
        *pfAngle = pInput->fAngleOffset;
        return NativeHal.HAL_NOERR;
    }

    #endregion
}
