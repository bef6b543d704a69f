/*
 * Pairs a borrowed native grabber pointer with a per-instance lock for triggered acquisition. It
 * has no acquisition members of its own, only the private pointer, the lock helpers and disposal.
 * Derived types reach the lock through the protected Lock and Unlock.
 */
using System;
using System.Runtime.InteropServices;
using LPKFIPBase;



#region "class GALDELIOTriggeredImgAcq"

internal class GALDELIOTriggeredImgAcq : ITriggeredImgAcq, IDisposable
{
    
#region "Init / Free"
    
    /// <summary>
    /// The pointer is kept as given, and this object never frees it.
    /// </summary>
    unsafe public GALDELIOTriggeredImgAcq(CLPKFGrabberBase* poGrabber)
    {
        m_lock = new GALDELIOImgChainSync();

        m_poGrabber = poGrabber;
    }
    
#endregion

#region "Protected Members"

#region "Values"

    unsafe CLPKFGrabberBase* m_poGrabber;
    GALDELIOImgChainSync m_lock;
    
#endregion

#region "Locking"

    protected void Lock() { m_lock.LPKFICLock(); }
    protected void Unlock() { m_lock.LPKFICUnlock(); }
    
#endregion

#endregion

#region "Dispose"
    
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) { if (bDisposing) { DisposeManaged(); } else { ReleaseNative(); } }
    void DisposeManaged() { ReleaseNative(); }
    void ReleaseNative() { }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    
#endregion
}

#endregion
