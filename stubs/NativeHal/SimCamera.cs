// STAND-IN for the native camera layer (a device and its drivers, not rebuilt here): one simulated
// image chain. Camera control, grabber, pre-processing, file grabber and MIL views share its address.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using P = NativeHal.ECamParam;

/// <summary>
/// A simulated image chain: camera, grabber and their views behind one native address.
/// All state is guarded by a lock on the instance.
/// </summary>
public sealed unsafe class SimCamera
{
    sealed class Param { public double Min, Max, Value; public bool AutoAllowed, Auto; }

    const int RingSize = 4;
    readonly Dictionary<P, Param> m_params = new Dictionary<P, Param>();
    readonly IntPtr[] m_ring = new IntPtr[RingSize];
    readonly IntPtr m_out, m_ptr;
    readonly int m_w, m_h;
    GCHandle m_handle;
    uint m_frameNo, m_drops, m_loadInterval = 200;
    bool m_fetched, m_dropEnabled, m_unplugged, m_freed, m_stop, m_dlgShown;
    int m_activeChannel, m_mode, m_roiX, m_roiY, m_roiW, m_roiH;
    ThreadPriority m_prio = ThreadPriority.Normal;
    Thread m_acq, m_snap;
    EventWaitHandle m_snapReady, m_startNext;
    CLPKFCameraCallbacks* m_camCb;
    CLPKFGrabberCallbacks* m_grabCb;

    /// <summary>Name of the image chain</summary>
    internal string Name { get; }
    /// <summary>Index of the USB camera this grabber holds, -1 when none (guarded by SimSystem)</summary>
    internal int UsbCam = -1;

    internal SimCamera(string name, int colorMode, int width, int height, int channels, params string[] acqModes)
    {
        Name = name; ColorMode = colorMode; BytesPerPixel = colorMode == NativeHal.COLMODE_RGB24 ? 3 : 1;
        m_w = m_roiW = width; m_h = m_roiH = height; NumChannels = channels; AcqModes = acqModes;
        AddParam(P.CP_ACQMODE, 0, acqModes.Length - 1, 0);
        int size = width * height * BytesPerPixel;
        for (int i = 0; i < RingSize; i++) m_ring[i] = Marshal.AllocHGlobal(size);
        m_out = Marshal.AllocHGlobal(size);
        m_handle = GCHandle.Alloc(this);
        m_ptr = Marshal.AllocHGlobal(IntPtr.Size);
        *(IntPtr*)m_ptr = GCHandle.ToIntPtr(m_handle);
    }

    /// <summary>Adds a parameter the device supports (configuration time)</summary>
    internal SimCamera AddParam(P p, double min, double max, double value, bool autoAllowed = false)
    {
        m_params[p] = new Param { Min = min, Max = max, Value = value, AutoAllowed = autoAllowed };
        return this;
    }

    /// <summary>The native address of the image chain</summary>
    internal void* Ptr => (void*)m_ptr;

    /// <summary>The simulated device behind any of the native struct pointers of an image chain</summary>
    public static SimCamera Of(void* p) => (SimCamera)GCHandle.FromIntPtr(*(IntPtr*)p).Target;

    /// <summary>Stops the device and frees its buffers, address and handle</summary>
    internal void Free()
    {
        StopContinuous();
        Thread snap;
        lock (this) { m_freed = true; snap = m_snap; }
        snap?.Join(2000);
        lock (this)
        {
            foreach (var b in m_ring) Marshal.FreeHGlobal(b);
            Marshal.FreeHGlobal(m_out);
            Marshal.FreeHGlobal(m_ptr);
            m_handle.Free();
            m_snapReady = m_startNext = null; m_camCb = null; m_grabCb = null;
        }
    }

    #region device kind

    /// <summary>DirectShow (USB camera) grabber</summary>
    public bool IsDirectShow { get; internal set; }
    /// <summary>Grabber that plays an image file sequence</summary>
    public bool IsFileGrabber { get; internal set; }
    /// <summary>Frame grabber with a MIL interface</summary>
    public bool HasMIL { get; internal set; }
    /// <summary>The camera brings its own settings dialog</summary>
    public bool HasOwnSettingsDlg { get; internal set; }
    /// <summary>Frame-drop counting supported</summary>
    public bool FrameDropSupported { get; internal set; }
    /// <summary>Colour mode of the frames (NativeHal.COLMODE_)</summary>
    public int ColorMode { get; }
    /// <summary>Bytes per pixel of the frames</summary>
    public int BytesPerPixel { get; }
    /// <summary>Number of grabber channels</summary>
    public int NumChannels { get; }
    /// <summary>Names of the acquisition modes</summary>
    public string[] AcqModes { get; }
    /// <summary>Grabber channel the camera is wired to (channel 0 on every simulated grabber)</summary>
    public int Channel => 0;
    /// <summary>True while the configuration holding the device exists</summary>
    public bool Initialized { get { lock (this) return !m_freed; } }

    #endregion

    #region camera control

    /// <summary>Reads a parameter; HAL_NOT_SUPPORTED when the device lacks it</summary>
    public int GetParam(P eParam, double* pfValue, bool* pbAuto)
    {
        lock (this)
        {
            if (!m_params.TryGetValue(eParam, out var q)) return NativeHal.HAL_NOT_SUPPORTED;
            if (pfValue != null) *pfValue = q.Value;
            if (pbAuto != null) *pbAuto = q.AutoAllowed && q.Auto;
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>Writes a parameter; HAL_NOT_SUPPORTED when the device lacks it, HAL_OUT_OF_RANGE outside its range</summary>
    public int SetParam(P eParam, double fValue, bool bAuto)
    {
        lock (this)
        {
            if (!m_params.TryGetValue(eParam, out var q)) return NativeHal.HAL_NOT_SUPPORTED;
            if (!(fValue >= q.Min && fValue <= q.Max)) return NativeHal.HAL_OUT_OF_RANGE;
            q.Value = fValue;
            q.Auto = q.AutoAllowed && bAuto;
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>Name of acquisition mode n, null outside the range</summary>
    public string AcqModeName(int n) => n >= 0 && n < AcqModes.Length ? AcqModes[n] : null;

    /// <summary>"Shows" the own settings dialog (no real window); HAL_NOT_SUPPORTED without one</summary>
    public int ShowSettingsDlg()
    {
        if (!HasOwnSettingsDlg) return NativeHal.HAL_NOT_SUPPORTED;
        lock (this) m_dlgShown = true;
        return NativeHal.HAL_NOERR;
    }

    /// <summary>True once the own settings dialog has been shown</summary>
    public bool SettingsDlgShown { get { lock (this) return m_dlgShown; } }

    /// <summary>Registered camera callback object (null when none)</summary>
    public CLPKFCameraCallbacks* CameraCallbacks { get { lock (this) return m_camCb; } set { lock (this) m_camCb = value; } }

    /// <summary>Registered grabber callback object (null when none)</summary>
    public CLPKFGrabberCallbacks* GrabberCallbacks { get { lock (this) return m_grabCb; } set { lock (this) m_grabCb = value; } }

    #endregion

    #region channels and geometry

    /// <summary>Channel the grabber acquires from</summary>
    public int ActiveChannel { get { lock (this) return m_activeChannel; } }

    /// <summary>Switches the channel; HAL_OUT_OF_RANGE outside 0..NumChannels-1</summary>
    public int SetActiveChannel(int n)
    {
        if (n < 0 || n >= NumChannels) return NativeHal.HAL_OUT_OF_RANGE;
        lock (this) m_activeChannel = n;
        return NativeHal.HAL_NOERR;
    }

    /// <summary>True when channel n delivers rotated images: no simulated camera is mounted rotated</summary>
    public bool IsRotated(int n) => false;

    /// <summary>Full frame size</summary>
    public int GetGrabSize(int* pnWidth, int* pnHeight)
    {
        *pnWidth = m_w; *pnHeight = m_h;
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Region of interest (metadata; frames stay full size)</summary>
    public int GetROI(int* pnOffsX, int* pnOffsY, int* pnWidth, int* pnHeight)
    {
        lock (this) { *pnOffsX = m_roiX; *pnOffsY = m_roiY; *pnWidth = m_roiW; *pnHeight = m_roiH; }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Sets the region of interest; HAL_OUT_OF_RANGE when it leaves the frame</summary>
    public int SetROI(int x, int y, int w, int h)
    {
        if (x < 0 || y < 0 || w < 1 || h < 1 || x > m_w - w || y > m_h - h) return NativeHal.HAL_OUT_OF_RANGE;
        lock (this) { m_roiX = x; m_roiY = y; m_roiW = w; m_roiH = h; }
        return NativeHal.HAL_NOERR;
    }

    #endregion

    #region frames

    double Value(P p, double def = 0) => m_params.TryGetValue(p, out var q) ? q.Value : def;

    int Period() => (int)(1000 / Value(P.CP_FPS));

    static byte Clamp(double v) => v <= 0 ? (byte)0 : v >= 255 ? (byte)255 : (byte)v;

    /// <summary>Makes the next frame into the next ring slot (caller holds the lock)</summary>
    void MakeFrame()
    {
        if (m_dropEnabled && m_frameNo > 0 && !m_fetched) m_drops++;
        m_fetched = false;
        uint n = ++m_frameNo;
        byte* dst = (byte*)m_ring[n % RingSize];
        double exp = Value(P.CP_EXPOSURE), ad = Value(P.CP_ADGAIN);
        double r = Value(P.CP_GAIN_RED) / 50, g = Value(P.CP_GAIN_GREEN) / 50, b = Value(P.CP_GAIN_BLUE) / 50;
        for (int y = 0; y < m_h; y++)
            for (int x = 0; x < m_w; x++)
            {
                double v = (x + 2 * y) % 64 + 8 * (n % 4) + exp;
                if (BytesPerPixel == 1) *dst++ = Clamp(v + ad);
                else { *dst++ = Clamp(v * r); *dst++ = Clamp(v * g); *dst++ = Clamp(v * b); }
            }
    }

    byte* Newest => (byte*)m_ring[m_frameNo % RingSize];

    /// <summary>Makes the next frame synchronously (it counts as fetched); null when unplugged</summary>
    public byte* Snap()
    {
        lock (this)
        {
            if (m_unplugged || m_freed) return null;
            MakeFrame();
            m_fetched = true;
            return Newest;
        }
    }

    /// <summary>Makes the next frame after one frame period on a background thread and signals the snap-ready event</summary>
    public int SnapAsync()
    {
        lock (this)
        {
            if (m_unplugged) return NativeHal.HAL_DISCONNECTED;
            if (m_acq != null || m_freed) return NativeHal.HAL_FAILED;
            int period = IsFileGrabber ? 20 : Math.Min(50, Period());
            m_snap = new Thread(() =>
            {
                Thread.Sleep(period);
                EventWaitHandle ready;
                lock (this)
                {
                    if (m_freed || m_unplugged) return;
                    MakeFrame();
                    ready = m_snapReady;
                }
                ready?.Set();
            }) { IsBackground = true };
            m_snap.Start();
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>A wrapper that signals the event behind a raw OS handle (null for IntPtr.Zero)</summary>
    static EventWaitHandle Wrap(IntPtr raw)
    {
        if (raw == IntPtr.Zero) return null;
        var e = new EventWaitHandle(false, EventResetMode.AutoReset);
        var own = e.SafeWaitHandle;
        e.SafeWaitHandle = new SafeWaitHandle(raw, false);
        own.Dispose();
        return e;
    }

    /// <summary>Registers the event signalled for each finished frame (IntPtr.Zero clears it)</summary>
    public int SetSnapReadyEvent(IntPtr raw)
    {
        var e = Wrap(raw);
        lock (this) m_snapReady = e;
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Registers the event signalled when continuous acquisition starts the next frame (IntPtr.Zero clears it)</summary>
    public void SetStartNextSnapEvent(IntPtr raw)
    {
        var e = Wrap(raw);
        lock (this) m_startNext = e;
    }

    /// <summary>The newest frame (it counts as fetched), null when there is none</summary>
    public byte* GetLastBuffer()
    {
        lock (this)
        {
            if (m_frameNo == 0 || m_freed) return null;
            m_fetched = true;
            return Newest;
        }
    }

    /// <summary>Number of the newest frame, 0 before the first</summary>
    public uint LastFrameNumber { get { lock (this) return m_frameNo; } }

    /// <summary>Interval in ms at which the file grabber loads the next image</summary>
    public uint LoadInterval { get { lock (this) return m_loadInterval; } set { lock (this) m_loadInterval = value; } }

    #endregion

    #region continuous acquisition

    /// <summary>Starts the acquisition thread; HAL_DISCONNECTED when unplugged, HAL_FAILED when it runs</summary>
    public int StartContinuous()
    {
        lock (this)
        {
            if (m_unplugged) return NativeHal.HAL_DISCONNECTED;
            if (m_acq != null || m_freed) return NativeHal.HAL_FAILED;
            m_stop = false;
            m_acq = new Thread(AcqLoop) { IsBackground = true, Priority = m_prio, Name = Name + " acquisition" };
            m_acq.Start();
            return NativeHal.HAL_NOERR;
        }
    }

    void AcqLoop()
    {
        while (true)
        {
            EventWaitHandle next, ready;
            lock (this)
            {
                if (!m_stop) Monitor.Wait(this, IsFileGrabber ? (int)Math.Min(m_loadInterval, int.MaxValue) : Period());
                if (m_stop) return;
                if (m_unplugged) continue;
                next = m_startNext;
            }
            next?.Set();
            lock (this)
            {
                if (m_stop) return;
                MakeFrame();
                ready = m_snapReady;
            }
            ready?.Set();
        }
    }

    /// <summary>Stops and joins the acquisition thread; HAL_TIMEOUT when it does not end within 2 s</summary>
    public int StopContinuous()
    {
        Thread t;
        lock (this)
        {
            if ((t = m_acq) == null) return NativeHal.HAL_NOERR;
            m_stop = true;
            Monitor.PulseAll(this);
        }
        if (!t.Join(2000)) return NativeHal.HAL_TIMEOUT;
        lock (this) if (m_acq == t) m_acq = null;
        return NativeHal.HAL_NOERR;
    }

    /// <summary>True while continuous acquisition runs</summary>
    public bool ContinuousRunning { get { lock (this) return m_acq != null; } }

    /// <summary>True while continuous acquisition is suspended (nothing suspends it here)</summary>
    public bool ContinuousSuspended => false;

    /// <summary>Priority of the acquisition thread, -2 (lowest) .. 2 (highest); HAL_OUT_OF_RANGE otherwise</summary>
    public int SetThreadPriority(int n)
    {
        if (n < -2 || n > 2) return NativeHal.HAL_OUT_OF_RANGE;
        lock (this)
        {
            m_prio = (ThreadPriority)(n + 2);
            if (m_acq != null && m_acq.IsAlive) m_acq.Priority = m_prio;
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Enables or disables frame-drop counting (only where supported)</summary>
    public void EnableFrameDrop(bool bEnable) { if (FrameDropSupported) lock (this) m_dropEnabled = bEnable; }

    /// <summary>Frame-drop counting enabled</summary>
    public bool FrameDropEnabled { get { lock (this) return m_dropEnabled; } }

    /// <summary>New frames made while the previous one was never fetched (while counting was enabled)</summary>
    public uint FrameDropCount { get { lock (this) return m_drops; } }

    /// <summary>Resets the frame-drop count</summary>
    public void ResetFrameDrop() { lock (this) m_drops = 0; }

    /// <summary>Device side: the camera is unplugged and delivers no more frames; a running acquisition
    /// is left to the caller's stop. Gives the registered error callback's function pointer (IntPtr.Zero
    /// when none) for the caller to call.</summary>
    internal IntPtr Disconnect()
    {
        lock (this)
        {
            m_unplugged = true;
            return m_grabCb == null ? IntPtr.Zero : m_grabCb->m_pfnError;
        }
    }

    #endregion

    #region pre-processing

    /// <summary>Mirror/rotate mode 0..7</summary>
    public int MirrorAndRotate { get { lock (this) return m_mode; } }

    /// <summary>Sets the mirror/rotate mode; HAL_OUT_OF_RANGE outside 0..7</summary>
    public int SetMirrorAndRotate(int n)
    {
        if (n < 0 || n > 7) return NativeHal.HAL_OUT_OF_RANGE;
        lock (this) m_mode = n;
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Mirrors/rotates a full frame into the device's own output buffer and returns it</summary>
    public byte* Process(byte* src)
    {
        lock (this)
        {
            if (src == null || m_freed) return null;
            bool swap = m_mode == 3 || m_mode >= 5;
            int ow = swap ? m_h : m_w, oh = swap ? m_w : m_h, bpp = BytesPerPixel;
            byte* dst = (byte*)m_out;
            for (int y = 0; y < oh; y++)
                for (int x = 0; x < ow; x++)
                {
                    int sx, sy;
                    switch (m_mode)
                    {
                        case 1: sx = m_w - 1 - x; sy = y; break;
                        case 2: sx = x; sy = m_h - 1 - y; break;
                        case 3: sx = y; sy = m_h - 1 - x; break;
                        case 4: sx = m_w - 1 - x; sy = m_h - 1 - y; break;
                        case 5: sx = m_w - 1 - y; sy = x; break;
                        case 6: sx = y; sy = x; break;
                        case 7: sx = m_w - 1 - y; sy = m_h - 1 - x; break;
                        default: sx = x; sy = y; break;
                    }
                    byte* s = src + (sy * m_w + sx) * bpp;
                    for (int c = 0; c < bpp; c++) *dst++ = s[c];
                }
            return (byte*)m_out;
        }
    }

    /// <summary>Size of the processed images for the current mode (width and height swap for 3, 5, 6, 7)</summary>
    public int GetProcessedSize(int* pnWidth, int* pnHeight)
    {
        lock (this)
        {
            bool swap = m_mode == 3 || m_mode >= 5;
            *pnWidth = swap ? m_h : m_w; *pnHeight = swap ? m_w : m_h;
        }
        return NativeHal.HAL_NOERR;
    }

    #endregion

    #region MIL

    /// <summary>Grid calibration: the marks span the image; gives world units per pixel and the grid angle</summary>
    public int Calibrate(byte* img, int w, int h, BACalibInputData* inp, double* fx, double* fy, double* angle)
    {
        if (img == null || w < 1 || h < 1 || inp == null) return NativeHal.HAL_FAILED;
        if (inp->nMarkCountX < 2 || inp->nMarkCountY < 2 || !(inp->fGridDistX > 0) || !(inp->fGridDistY > 0))
            return NativeHal.HAL_OUT_OF_RANGE;
        *fx = inp->fGridDistX * (inp->nMarkCountX - 1) / w;
        *fy = inp->fGridDistY * (inp->nMarkCountY - 1) / h;
        *angle = inp->fAngleOffset;
        return NativeHal.HAL_NOERR;
    }

    #endregion
}
