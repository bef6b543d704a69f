/*
 * Holds a native file grabber pointer and exposes its load interval as a property. Each native
 * read or write is wrapped in Lock and Unlock on a GALDELIOImgChainSync created in the
 * constructor. Dispose releases that lock object.
 */
using System;
using LPKFIPBase;

class GALDELIOFileGrabControl : IFileGrabControl, IDisposable {
    unsafe CLPKFCameraControlBase * m_poCameraControl;

    unsafe CLPKFFileGrabber * m_poGrabber;
    GALDELIOImgChainSync m_lock;
    
    public unsafe GALDELIOFileGrabControl(CLPKFFileGrabber * poGrabber, CLPKFCameraControlBase * poCamControl) {
        m_lock = new GALDELIOImgChainSync();
        m_poGrabber = poGrabber;
        m_poCameraControl = poCamControl;
    }

    private void Free() {
        FreeGALDELIOFileGrabControl();
    }

    private void FreeGALDELIOFileGrabControl() {
        m_lock.Dispose();
    }

    /// <summary>
    /// Nothing is cached here: each get reads the interval from the native grabber, and each set
    /// writes it straight through, both under the lock.
    /// </summary>
    public virtual  uint LoadIntervall {
        get {
            unsafe {
                uint nInterval;
                
                Lock();

                nInterval = Module1.LPKFCGL_GetLoadIntervall(m_poGrabber);
                
                Unlock();

                return nInterval;
            }
        }
        set {
            unsafe {
                Lock();
                
                Module1.LPKFCGL_SetLoadIntervall(m_poGrabber,  value);
                
                Unlock();
            }
        }
    }

    protected void Lock() {
        m_lock.LPKFICLock();
    }

    protected void Unlock() {
        m_lock.LPKFICUnlock();
    }

    /// <summary>
    /// Both branches dispose the lock; the native pointers are not released here.
    /// </summary>
    protected virtual void Dispose ( bool disposing ) {
        if(disposing) {
            this.Free();
        } else {
            this.FreeGALDELIOFileGrabControl();
        }
    }

    #region IDisposable Members

    public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    #endregion
}
