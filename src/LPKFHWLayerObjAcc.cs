/*
 * Returns raw pointers to the active camera control and to the active grabber, each fetched from
 * Module1 while this object's GALDELIOImgChainSync lock is held.
 */
using GALDELIO.Core.Utility;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class LPKFHWLayerObjAcc : IDisposable
{
    private GALDELIOImgChainSync m_lock = new GALDELIOImgChainSync();

    public unsafe IntPtr GetActiveCameraControl()
    {
        IntPtr pCameraControl;
        this.Lock();
        // The native pointer is only wrapped in an IntPtr. This class neither frees it nor keeps
        // it.
        pCameraControl = new IntPtr((void*) Module1.GetActiveCameraControl_());
        this.Unlock();
        return pCameraControl;
    }

    public unsafe IntPtr GetActiveGrabber()
    {
        IntPtr pGrabber;
        this.Lock();
        pGrabber = new IntPtr((void*) Module1.GetActiveGrabber_());
        this.Unlock();
        return pGrabber;
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Both branches end in DisposeUnmanaged, which has an empty body, so disposing this object
    /// releases no resources.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DisposeManaged();
        }
        else
        {
            this.DisposeUnmanaged();
        }
    }

    private void DisposeUnmanaged()
    {
    }

    private void DisposeManaged()
    {
        this.DisposeUnmanaged();
    }

    protected void Lock()
    {
        this.m_lock.LPKFICLock();
    }

    protected void Unlock()
    {
        this.m_lock.LPKFICUnlock();
    }
}
