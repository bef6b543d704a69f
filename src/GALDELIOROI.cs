using System;
using System.Runtime.InteropServices;
using LPKFIPBase;

/// <summary>
/// Gives the ROI and the full image size of a native grabber it does not own; every native call
/// runs between Lock and Unlock of the chain sync lock, which all chains share.
/// </summary>
internal class GALDELIOROI : IROI, IDisposable
{

#region "Init / Free"

    unsafe public GALDELIOROI(CLPKFGrabberBase* poGrabber)
    {
        m_lock = new GALDELIOImgChainSync();
        m_poGrabber = poGrabber;
    }

#endregion

#region "IROI Members"

    public virtual unsafe TImgROI ROI
    {
        get
        {
            TImgROI tROI = new TImgROI();
            Lock();
            NativeHal.GrabberGetROI(m_poGrabber, &tROI.nOffsX, &tROI.nOffsY, &tROI.nROIWidth, &tROI.nROIHeight);
            NativeHal.GrabberGetGrabSize(m_poGrabber, &tROI.nWidth, &tROI.nHeight);
            Unlock();
            return tROI;
        }
    }

#endregion

#region "Protected Members"

    unsafe CLPKFGrabberBase* m_poGrabber;
    GALDELIOImgChainSync m_lock;
    protected void Lock() { m_lock.LPKFICLock(); }
    protected void Unlock() { m_lock.LPKFICUnlock(); }

#endregion

#region "Dispose"

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) { if (bDisposing) { DisposeManaged(); } else { ReleaseNative(); } }
    void DisposeManaged() { ReleaseNative(); }
    void ReleaseNative() { }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

#endregion
}
