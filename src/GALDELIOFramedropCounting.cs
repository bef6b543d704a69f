/*
 * Reports and controls frame-drop counting for one native grabber. Every property and the reset
 * method take the instance lock, pass the grabber pointer to a single native call, and release the
 * lock before returning. Calls from several threads therefore reach the grabber one at a time. The
 * grabber pointer is borrowed from the caller and must outlive this object; disposing frees only
 * the lock.
 */
using System;
using System.Runtime.InteropServices;

using LPKFIPBase;

internal class GALDELIOFramedropCounting : IFramedropCounting, IDisposable
{
    
#region "Init / Free"

    /// <summary>
    /// poGrabber is stored as given, without a null check, and every member below uses it.
    /// </summary>
    unsafe public GALDELIOFramedropCounting(CLPKFGrabberBase* poGrabber)
    {
        m_lock = new GALDELIOImgChainSync();

        m_poGrabber = poGrabber;
    }
    
#endregion

#region "IFramedropCounting Members"

    public virtual unsafe bool IsFrameDropCountingSupported
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            Lock();
            bool bSupported = Module1.hv(m_poGrabber);
            Unlock();
            return bSupported;
        }
    }

    public virtual unsafe bool FrameDropCountingEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            Lock();
            bool bEnabled = Module1.hu(m_poGrabber);
            Unlock();
            return bEnabled;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            Lock();
            Module1.ht(m_poGrabber, value);
            Unlock();
        }
    }

    public virtual unsafe uint FrameDropCount
    {
        get
        {
            Lock();
            uint nCount = Module1.hr(m_poGrabber);
            Unlock();
            return nCount;
        }
    }

    public virtual unsafe void ResetFrameDropCount()
    {
        Lock();
        Module1.hs(m_poGrabber);
        Unlock();
    }
    
    #endregion

    #region "Protected Members"
    
    unsafe CLPKFGrabberBase* m_poGrabber;
    /// <summary>
    /// Each instance creates its own lock, so two wrappers around the same grabber do not exclude
    /// each other.
    /// </summary>
    GALDELIOImgChainSync m_lock;
    protected void Lock() { m_lock.LPKFICLock(); }
    protected void Unlock() { m_lock.LPKFICUnlock(); }
    
    #endregion

    #region "Dispose"
    
    /// <summary>
    /// Disposing disposes the lock; ReleaseNative is empty, as the pointer stays with its creator.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) { if (bDisposing) { DisposeManaged(); } else { ReleaseNative(); } }
    void DisposeManaged() { m_lock.Dispose(); ReleaseNative(); }
    void ReleaseNative() { }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    
    #endregion
    
}
