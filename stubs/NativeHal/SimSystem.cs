// STAND-IN for the native camera layer (a device and its drivers, not rebuilt here): the simulated
// camera configuration with its image chains, the attached USB cameras and the callback objects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// The simulated camera configuration: container of image chains, USB cameras, callback objects.
/// Lock order: the system lock before a device's lock; devices never take the system lock.
/// </summary>
public static unsafe class SimSystem
{
    /// <summary>The system lock: guards the configuration, its lists and the USB camera selection</summary>
    private static readonly object m_oSync = new object();
    /// <summary>Friendly names of the attached USB cameras</summary>
    private static readonly string[] m_astrUsbNames = { "USB Video Device #1", "USB Video Device #2" };
    /// <summary>The image chains of the configuration</summary>
    private static readonly List<SimCamera> m_lstCameras = new List<SimCamera>();
    /// <summary>The allocated callback objects</summary>
    private static readonly List<IntPtr> m_lstCallbacks = new List<IntPtr>();
    /// <summary>The container, null when the configuration is not initialised</summary>
    private static CLPKFCameraControlContainer* m_poContainer;
    /// <summary>Camera control of the image chain fetched last by name</summary>
    private static CLPKFCameraControlBase* m_poActive;

    #region configuration

    /// <summary>The container of the configuration, null when it is not initialised</summary>
    public static CLPKFCameraControlContainer* Container
    {
        get
        {
            lock (m_oSync)
            {
                return m_poContainer;
            }
        }
    }

    /// <summary>Camera control of the image chain fetched last by name, null when none</summary>
    public static CLPKFCameraControlBase* Active
    {
        get
        {
            lock (m_oSync)
            {
                return m_poActive;
            }
        }
    }

    /// <summary>True while the configuration exists</summary>
    public static bool IsInitialized
    {
        get
        {
            lock (m_oSync)
            {
                return m_poContainer != null;
            }
        }
    }

    /// <summary>Creates the configuration and its image chains (once); returns 0</summary>
    public static int InitConfig()
    {
        SimCamera pMainCamera;
        SimCamera pFileCamera;
        SimCamera pThirdPartyCamera;

        lock (m_oSync)
        {
            if (m_poContainer != null)
            {
                return NativeHal.HAL_NOERR;
            }
            m_poContainer = (CLPKFCameraControlContainer*)Marshal.AllocHGlobal(sizeof(CLPKFCameraControlContainer));
            m_poContainer->m_hState = IntPtr.Zero;

            pMainCamera = new SimCamera("MainCamera", NativeHal.COLMODE_MONO8, 640, 480, 2, "Free run", "External trigger");
            pMainCamera.HasMIL = true;
            pMainCamera.FrameDropSupported = true;
            pMainCamera.AddParam(NativeHal.ECamParam.CP_FPS, 1, 50, 25);
            pMainCamera.AddParam(NativeHal.ECamParam.CP_CONTRAST, 0, 100, 50);
            pMainCamera.AddParam(NativeHal.ECamParam.CP_EXPOSURE, 0, 100, 40);
            pMainCamera.AddParam(NativeHal.ECamParam.CP_ADGAIN, 0, 100, 20);
            pMainCamera.AddParam(NativeHal.ECamParam.CP_ADOFFSET, 0, 100, 10);
            m_lstCameras.Add(pMainCamera);

            m_lstCameras.Add(WebCamera("WebCamera", 0));
            m_lstCameras.Add(WebCamera("WebCamera2", -1));

            pFileCamera = new SimCamera("ImageFileSequence", NativeHal.COLMODE_MONO8, 320, 240, 1, "File sequence");
            pFileCamera.IsFileGrabber = true;
            m_lstCameras.Add(pFileCamera);

            pThirdPartyCamera = new SimCamera("ThirdPartyCamera", NativeHal.COLMODE_MONO8, 640, 480, 1, "Continuous");
            pThirdPartyCamera.HasOwnSettingsDlg = true;
            pThirdPartyCamera.AddParam(NativeHal.ECamParam.CP_FPS, 1, 30, 15);
            pThirdPartyCamera.AddParam(NativeHal.ECamParam.CP_EXPOSURE, 0, 100, 30);
            pThirdPartyCamera.AddParam(NativeHal.ECamParam.CP_APERTURE, 1, 22, 8);
            pThirdPartyCamera.AddParam(NativeHal.ECamParam.CP_DIGITALGAIN, 0, 100, 0);
            m_lstCameras.Add(pThirdPartyCamera);
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>A DirectShow grabber that holds USB camera nUsbCam (-1 for none)</summary>
    private static SimCamera WebCamera(string strName, int nUsbCam)
    {
        SimCamera pCamera = new SimCamera(strName, NativeHal.COLMODE_RGB24, 320, 240, 1, "Preview", "Still image");

        pCamera.IsDirectShow = true;
        pCamera.UsbCam = nUsbCam;
        pCamera.AddParam(NativeHal.ECamParam.CP_FPS, 5, 30, 30);
        pCamera.AddParam(NativeHal.ECamParam.CP_CONTRAST, 0, 100, 50);
        pCamera.AddParam(NativeHal.ECamParam.CP_EXPOSURE, 0, 100, 50, true);
        pCamera.AddParam(NativeHal.ECamParam.CP_WHITEBALANCE, 0, 100, 50, true);
        pCamera.AddParam(NativeHal.ECamParam.CP_BACKLIGHTCOMP, -1, 100, 0, true);
        pCamera.AddParam(NativeHal.ECamParam.CP_BACKLIGHTCOMP_ENABLE, 0, 1, 0);
        pCamera.AddParam(NativeHal.ECamParam.CP_SHARPNESS, 0, 100, 50);
        pCamera.AddParam(NativeHal.ECamParam.CP_GAMMACORR, 0, 100, 50);
        pCamera.AddParam(NativeHal.ECamParam.CP_GAIN_RED, 0, 100, 50);
        pCamera.AddParam(NativeHal.ECamParam.CP_GAIN_GREEN, 0, 100, 50);
        pCamera.AddParam(NativeHal.ECamParam.CP_GAIN_BLUE, 0, 100, 50);
        return pCamera;
    }

    /// <summary>Stops every device and frees every allocation; the next InitConfig starts fresh</summary>
    public static void DeInitConfig()
    {
        lock (m_oSync)
        {
            foreach (SimCamera pCamera in m_lstCameras)
            {
                pCamera.Free();
            }
            m_lstCameras.Clear();
            foreach (IntPtr pCallbacks in m_lstCallbacks)
            {
                Marshal.FreeHGlobal(pCallbacks);
            }
            m_lstCallbacks.Clear();
            if (m_poContainer != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_poContainer);
            }
            m_poContainer = null;
            m_poActive = null;
        }
    }

    /// <summary>Number of image chains in the container</summary>
    public static uint Count(CLPKFCameraControlContainer* pContainer)
    {
        lock (m_oSync)
        {
            if (pContainer != null && pContainer == m_poContainer)
            {
                return (uint)m_lstCameras.Count;
            }
            return 0;
        }
    }

    /// <summary>Name of the image chain at nIdx, null outside the range</summary>
    public static string Name(CLPKFCameraControlContainer* pContainer, uint nIdx)
    {
        lock (m_oSync)
        {
            if (nIdx < Count(pContainer))
            {
                return m_lstCameras[(int)nIdx].Name;
            }
            return null;
        }
    }

    /// <summary>The first image chain named strName, null when none (caller holds the system lock)</summary>
    private static SimCamera FindByName(string strName)
    {
        foreach (SimCamera pCamera in m_lstCameras)
        {
            if (pCamera.Name == strName)
            {
                return pCamera;
            }
        }
        return null;
    }

    /// <summary>Camera control of the named image chain (it becomes the active one), null for an unknown name</summary>
    public static CLPKFCameraControlBase* ByName(CLPKFCameraControlContainer* pContainer, string strName)
    {
        SimCamera pCamera = null;

        lock (m_oSync)
        {
            if (Count(pContainer) > 0)
            {
                pCamera = FindByName(strName);
            }
            if (pCamera == null)
            {
                return null;
            }
            m_poActive = (CLPKFCameraControlBase*)pCamera.Ptr;
            return m_poActive;
        }
    }

    #endregion

    #region callbacks

    /// <summary>Allocates a camera callback object holding the command callback's function pointer</summary>
    public static CLPKFCameraCallbacks* NewCameraCallbacks(IntPtr pfnCommand)
    {
        CLPKFCameraCallbacks* pCallbacks = (CLPKFCameraCallbacks*)Marshal.AllocHGlobal(sizeof(CLPKFCameraCallbacks));

        pCallbacks->m_pfnCommand = pfnCommand;
        lock (m_oSync)
        {
            m_lstCallbacks.Add((IntPtr)pCallbacks);
        }
        return pCallbacks;
    }

    /// <summary>Allocates a grabber callback object holding the error callback's function pointer</summary>
    public static CLPKFGrabberCallbacks* NewGrabberCallbacks(IntPtr pfnError)
    {
        CLPKFGrabberCallbacks* pCallbacks = (CLPKFGrabberCallbacks*)Marshal.AllocHGlobal(sizeof(CLPKFGrabberCallbacks));

        pCallbacks->m_pfnError = pfnError;
        lock (m_oSync)
        {
            m_lstCallbacks.Add((IntPtr)pCallbacks);
        }
        return pCallbacks;
    }

    /// <summary>Unregisters a camera callback object from every camera and frees it</summary>
    public static void Delete(CLPKFCameraCallbacks* pCallbacks)
    {
        lock (m_oSync)
        {
            if (!m_lstCallbacks.Remove((IntPtr)pCallbacks))
            {
                return;
            }
            foreach (SimCamera pCamera in m_lstCameras)
            {
                if (pCamera.CameraCallbacks == pCallbacks)
                {
                    pCamera.CameraCallbacks = null;
                }
            }
            Marshal.FreeHGlobal((IntPtr)pCallbacks);
        }
    }

    /// <summary>Unregisters a grabber callback object from every grabber and frees it</summary>
    public static void Delete(CLPKFGrabberCallbacks* pCallbacks)
    {
        lock (m_oSync)
        {
            if (!m_lstCallbacks.Remove((IntPtr)pCallbacks))
            {
                return;
            }
            foreach (SimCamera pCamera in m_lstCameras)
            {
                if (pCamera.GrabberCallbacks == pCallbacks)
                {
                    pCamera.GrabberCallbacks = null;
                }
            }
            Marshal.FreeHGlobal((IntPtr)pCallbacks);
        }
    }

    #endregion

    #region DirectShow

    /// <summary>Number of attached USB cameras, 0 for a grabber that is no DirectShow grabber</summary>
    public static int DSCount(SimCamera pCamera)
    {
        if (pCamera.IsDirectShow)
        {
            return m_astrUsbNames.Length;
        }
        return 0;
    }

    /// <summary>Friendly name of USB camera nIdx, null outside the range or for a non-DirectShow grabber</summary>
    public static string DSName(SimCamera pCamera, int nIdx)
    {
        if (nIdx >= 0 && nIdx < DSCount(pCamera))
        {
            return m_astrUsbNames[nIdx];
        }
        return null;
    }

    /// <summary>Takes USB camera nIdx for the grabber, releasing the one it held</summary>
    public static int DSSelect(SimCamera pCamera, int nIdx)
    {
        if (!pCamera.IsDirectShow)
        {
            return NativeHal.HAL_NOT_SUPPORTED;
        }
        if (nIdx < 0 || nIdx >= m_astrUsbNames.Length)
        {
            return NativeHal.HAL_OUT_OF_RANGE;
        }
        lock (m_oSync)
        {
            foreach (SimCamera pOther in m_lstCameras)
            {
                if (pOther != pCamera && pOther.UsbCam == nIdx)
                {
                    return NativeHal.HAL_FAILED;
                }
            }
            pCamera.UsbCam = nIdx;
            return NativeHal.HAL_NOERR;
        }
    }

    /// <summary>Releases the grabber's USB camera</summary>
    public static int DSDeSelect(SimCamera pCamera)
    {
        if (!pCamera.IsDirectShow)
        {
            return NativeHal.HAL_NOT_SUPPORTED;
        }
        lock (m_oSync)
        {
            pCamera.UsbCam = -1;
        }
        return NativeHal.HAL_NOERR;
    }

    /// <summary>Index of the USB camera the grabber holds, -1 when none</summary>
    public static int DSSelected(SimCamera pCamera)
    {
        lock (m_oSync)
        {
            return pCamera.UsbCam;
        }
    }

    #endregion

    /// <summary>Device side: the camera of the named image chain is unplugged; it delivers no more frames
    /// and the grabber's error callback is called (fault code 31). HAL_OUT_OF_RANGE for an unknown name.</summary>
    public static int Unplug(string strName)
    {
        SimCamera pCamera;
        IntPtr pfnError;
        IntPtr pFaultTime;
        IntPtr pFaultDescription;
        delegate* unmanaged[Stdcall]<int, char*, int, char*, void> pfnErrorCallback;

        lock (m_oSync)
        {
            pCamera = FindByName(strName);
        }
        if (pCamera == null)
        {
            return NativeHal.HAL_OUT_OF_RANGE;
        }
        pfnError = pCamera.Disconnect();
        if (pfnError == IntPtr.Zero)
        {
            return NativeHal.HAL_NOERR;
        }
        pFaultTime = Marshal.StringToHGlobalUni(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        pFaultDescription = Marshal.StringToHGlobalUni("Camera connection lost");
        // A native-style call of the function pointer. Marshal.GetDelegateForFunctionPointer cannot be
        // used: Mono hands back the plug-in's own delegate (another type) for a pointer made from one.
        pfnErrorCallback = (delegate* unmanaged[Stdcall]<int, char*, int, char*, void>)pfnError;
        try
        {
            pfnErrorCallback(1, (char*)pFaultTime, 31, (char*)pFaultDescription);
        }
        finally
        {
            Marshal.FreeHGlobal(pFaultTime);
            Marshal.FreeHGlobal(pFaultDescription);
        }
        return NativeHal.HAL_NOERR;
    }
}
