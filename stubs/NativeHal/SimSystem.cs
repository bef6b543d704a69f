// STAND-IN for the native camera layer (a device and its drivers, not rebuilt here): the simulated
// camera configuration with its image chains, the attached USB cameras and the callback objects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using P = NativeHal.ECamParam;

/// <summary>
/// The simulated camera configuration: container of image chains, USB cameras, callback objects.
/// Lock order: the system lock before a device's lock; devices never take the system lock.
/// </summary>
public static unsafe class SimSystem
{
    static readonly object m_sync = new object();
    static readonly string[] m_usbNames = { "USB Video Device #1", "USB Video Device #2" };
    static readonly List<SimCamera> m_cams = new List<SimCamera>();
    static readonly List<IntPtr> m_callbacks = new List<IntPtr>();
    static CLPKFCameraControlContainer* m_container;
    static CLPKFCameraControlBase* m_active;

    #region configuration

    /// <summary>The container of the configuration, null when it is not initialised</summary>
    public static CLPKFCameraControlContainer* Container { get { lock (m_sync) return m_container; } }

    /// <summary>Camera control of the image chain fetched last by name, null when none</summary>
    public static CLPKFCameraControlBase* Active { get { lock (m_sync) return m_active; } }

    /// <summary>True while the configuration exists</summary>
    public static bool IsInitialized { get { lock (m_sync) return m_container != null; } }

    /// <summary>Creates the configuration and its image chains (once); returns 0</summary>
    public static int InitConfig()
    {
        const int Mono = NativeHal.COLMODE_MONO8;
        lock (m_sync)
        {
            if (m_container != null) return NativeHal.HAL_NOERR;
            m_container = (CLPKFCameraControlContainer*)Marshal.AllocHGlobal(sizeof(CLPKFCameraControlContainer));
            m_container->m_hState = IntPtr.Zero;
            m_cams.Add(new SimCamera("MainCamera", Mono, 640, 480, 2, "Free run", "External trigger") { HasMIL = true, FrameDropSupported = true }
                .AddParam(P.CP_FPS, 1, 50, 25).AddParam(P.CP_CONTRAST, 0, 100, 50).AddParam(P.CP_EXPOSURE, 0, 100, 40)
                .AddParam(P.CP_ADGAIN, 0, 100, 20).AddParam(P.CP_ADOFFSET, 0, 100, 10));
            m_cams.Add(WebCamera("WebCamera", 0));
            m_cams.Add(WebCamera("WebCamera2", -1));
            m_cams.Add(new SimCamera("ImageFileSequence", Mono, 320, 240, 1, "File sequence") { IsFileGrabber = true });
            m_cams.Add(new SimCamera("ThirdPartyCamera", Mono, 640, 480, 1, "Continuous") { HasOwnSettingsDlg = true }
                .AddParam(P.CP_FPS, 1, 30, 15).AddParam(P.CP_EXPOSURE, 0, 100, 30).AddParam(P.CP_APERTURE, 1, 22, 8)
                .AddParam(P.CP_DIGITALGAIN, 0, 100, 0));
            return NativeHal.HAL_NOERR;
        }
    }

    static SimCamera WebCamera(string name, int usbCam) =>
        new SimCamera(name, NativeHal.COLMODE_RGB24, 320, 240, 1, "Preview", "Still image") { IsDirectShow = true, UsbCam = usbCam }
            .AddParam(P.CP_FPS, 5, 30, 30).AddParam(P.CP_CONTRAST, 0, 100, 50).AddParam(P.CP_EXPOSURE, 0, 100, 50, true)
            .AddParam(P.CP_WHITEBALANCE, 0, 100, 50, true).AddParam(P.CP_BACKLIGHTCOMP, -1, 100, 0, true)
            .AddParam(P.CP_BACKLIGHTCOMP_ENABLE, 0, 1, 0).AddParam(P.CP_SHARPNESS, 0, 100, 50).AddParam(P.CP_GAMMACORR, 0, 100, 50)
            .AddParam(P.CP_GAIN_RED, 0, 100, 50).AddParam(P.CP_GAIN_GREEN, 0, 100, 50).AddParam(P.CP_GAIN_BLUE, 0, 100, 50);

    /// <summary>Stops every device and frees every allocation; the next InitConfig starts fresh</summary>
    public static void DeInitConfig()
    {
        lock (m_sync)
        {
            foreach (var c in m_cams) c.Free();
            m_cams.Clear();
            foreach (var p in m_callbacks) Marshal.FreeHGlobal(p);
            m_callbacks.Clear();
            if (m_container != null) Marshal.FreeHGlobal((IntPtr)m_container);
            m_container = null;
            m_active = null;
        }
    }

    /// <summary>Number of image chains in the container</summary>
    public static uint Count(CLPKFCameraControlContainer* pContainer)
    {
        lock (m_sync) return pContainer != null && pContainer == m_container ? (uint)m_cams.Count : 0;
    }

    /// <summary>Name of the image chain at nIdx, null outside the range</summary>
    public static string Name(CLPKFCameraControlContainer* pContainer, uint nIdx)
    {
        lock (m_sync) return nIdx < Count(pContainer) ? m_cams[(int)nIdx].Name : null;
    }

    /// <summary>Camera control of the named image chain (it becomes the active one), null for an unknown name</summary>
    public static CLPKFCameraControlBase* ByName(CLPKFCameraControlContainer* pContainer, string strName)
    {
        lock (m_sync)
        {
            var cam = Count(pContainer) > 0 ? m_cams.Find(c => c.Name == strName) : null;
            if (cam == null) return null;
            return m_active = (CLPKFCameraControlBase*)cam.Ptr;
        }
    }

    #endregion

    #region callbacks

    /// <summary>Allocates a camera callback object holding the command callback's function pointer</summary>
    public static CLPKFCameraCallbacks* NewCameraCallbacks(IntPtr pfnCommand)
    {
        var p = (CLPKFCameraCallbacks*)Marshal.AllocHGlobal(sizeof(CLPKFCameraCallbacks));
        p->m_pfnCommand = pfnCommand;
        lock (m_sync) m_callbacks.Add((IntPtr)p);
        return p;
    }

    /// <summary>Allocates a grabber callback object holding the error callback's function pointer</summary>
    public static CLPKFGrabberCallbacks* NewGrabberCallbacks(IntPtr pfnError)
    {
        var p = (CLPKFGrabberCallbacks*)Marshal.AllocHGlobal(sizeof(CLPKFGrabberCallbacks));
        p->m_pfnError = pfnError;
        lock (m_sync) m_callbacks.Add((IntPtr)p);
        return p;
    }

    /// <summary>Unregisters a camera callback object from every camera and frees it</summary>
    public static void Delete(CLPKFCameraCallbacks* p)
    {
        lock (m_sync)
        {
            if (!m_callbacks.Remove((IntPtr)p)) return;
            foreach (var c in m_cams) if (c.CameraCallbacks == p) c.CameraCallbacks = null;
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    /// <summary>Unregisters a grabber callback object from every grabber and frees it</summary>
    public static void Delete(CLPKFGrabberCallbacks* p)
    {
        lock (m_sync)
        {
            if (!m_callbacks.Remove((IntPtr)p)) return;
            foreach (var c in m_cams) if (c.GrabberCallbacks == p) c.GrabberCallbacks = null;
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    #endregion

    #region DirectShow

    /// <summary>Number of attached USB cameras, 0 for a grabber that is no DirectShow grabber</summary>
    public static int DSCount(SimCamera cam) => cam.IsDirectShow ? m_usbNames.Length : 0;

    /// <summary>Friendly name of USB camera nIdx, null outside the range or for a non-DirectShow grabber</summary>
    public static string DSName(SimCamera cam, int nIdx) => nIdx >= 0 && nIdx < DSCount(cam) ? m_usbNames[nIdx] : null;

    /// <summary>Takes USB camera nIdx for the grabber, releasing the one it held</summary>
    public static int DSSelect(SimCamera cam, int nIdx)
    {
        if (!cam.IsDirectShow) return NativeHal.HAL_NOT_SUPPORTED;
        if (nIdx < 0 || nIdx >= m_usbNames.Length) return NativeHal.HAL_OUT_OF_RANGE;
        lock (m_sync)
        {
            if (m_cams.Exists(c => c != cam && c.UsbCam == nIdx)) return NativeHal.HAL_FAILED;
            cam.UsbCam = nIdx;
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>Releases the grabber's USB camera</summary>
    public static int DSDeSelect(SimCamera cam)
    {
        if (!cam.IsDirectShow) return NativeHal.HAL_NOT_SUPPORTED;
        lock (m_sync) cam.UsbCam = -1;
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Index of the USB camera the grabber holds, -1 when none</summary>
    public static int DSSelected(SimCamera cam) { lock (m_sync) return cam.UsbCam; }

    #endregion

    /// <summary>Device side: the camera of the named image chain is unplugged; it delivers no more frames
    /// and the grabber's error callback is called (fault code 31). HAL_OUT_OF_RANGE for an unknown name.</summary>
    public static int Unplug(string strName)
    {
        SimCamera cam;
        lock (m_sync) cam = m_cams.Find(c => c.Name == strName);
        if (cam == null) return NativeHal.HAL_OUT_OF_RANGE;
        IntPtr pfn = cam.Disconnect();
        if (pfn == IntPtr.Zero) return NativeHal.HAL_NOERR;
        IntPtr time = Marshal.StringToHGlobalUni(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        IntPtr text = Marshal.StringToHGlobalUni("Camera connection lost");
        // A native-style call of the function pointer. Marshal.GetDelegateForFunctionPointer cannot be
        // used: Mono hands back the plug-in's own delegate (another type) for a pointer made from one.
        var error = (delegate* unmanaged[Stdcall]<int, char*, int, char*, void>)pfn;
        try { error(1, (char*)time, 31, (char*)text); }
        finally { Marshal.FreeHGlobal(time); Marshal.FreeHGlobal(text); }
        return NativeHal.HAL_NOERR;
    }
}
