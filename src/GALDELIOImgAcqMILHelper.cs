/*
 * Holds a borrowed pointer to a MIL image acquisition interface and adds nothing else: it has no
 * lock and no members beyond the protected pointer, and disposing releases nothing native.
 */
using System;
using System.Runtime.InteropServices;
using LPKFIPBase;

internal class GALDELIOImgAcqMILHelper : IImgAcqMILHelper, IDisposable
{
    
#region "Init / Free"

    unsafe public GALDELIOImgAcqMILHelper(CLPKFMILImgAcqIF* pMilImgAcq)
    {
        m_pMilImgAcq = pMilImgAcq;
    }
    
#endregion

#region "Values"

    protected unsafe CLPKFMILImgAcqIF* m_pMilImgAcq;

#endregion

#region "Dispose"
    
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) { if (bDisposing) { DisposeManaged(); } else { ReleaseNative(); } }
    void DisposeManaged() { ReleaseNative(); }
    void ReleaseNative() { }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    
#endregion
}
