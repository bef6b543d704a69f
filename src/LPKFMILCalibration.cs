/*
 * Calibrates through a native MIL interface, computing X and Y factors and an angle, and keeps the
 * latest calibration data. Calibrate grabs one image from the image chain the caller supplies and
 * copies the caller's managed input into a native struct. It then runs the native calibration on
 * that image under the instance lock and stores the result through SetCalibrationData.
 * SetCalibrationData raises OnCalibrationChanged only when the stored value differs.
 * CalibrationData and SetCalibrationData guard the stored struct with the same lock, and
 * GetExtCalibrater hands out the native interface pointer.
 */
using System;
using System.Runtime.InteropServices;

using LPKFIPBase;
using GALDELIOImg;
using ValmeVan;

internal class LPKFMILCalibration : IImgCalibration, IDisposable
{
    #region "Init / Free"
    
    unsafe public LPKFMILCalibration(CLPKFMILImgAcqIF* pMilImgAcq)
    {
        m_lock = new GALDELIOImgChainSync();

        m_pMilImgAcq = pMilImgAcq;
    }
    #endregion

    #region "Values"

    private unsafe CLPKFMILImgAcqIF * m_pMilImgAcq;

    /// <summary>
    /// Holds the last stored result; it is the default struct until SetCalibrationData or a
    /// successful Calibrate stores one.
    /// </summary>
    private TCalibData m_tCalibData;
    
    #endregion

    #region "IImgCalibration Members"

    /// <summary>
    /// Returns a newly created copy of the latest frame, or null when the chain yields no buffer.
    /// The chain's access lock is held only while a buffer is obtained, and the pixels are copied
    /// after it is released. In continuous mode the last buffer is read twice and only the second
    /// is used. Otherwise one snap is started, passing whether the chain supports OD snaps, and
    /// then waited for.
    /// </summary>
    unsafe private GALDELIOImage GrabNewImage(IImgChain pImgChain, uint nTimeout)
    {
        GALDELIOImage tImage = null;
        tImage = null;
        
        IntPtr pBuffer = new IntPtr(0);
        IntPtr pChainBuffer = new IntPtr(0);
        pChainBuffer = new IntPtr(0);
        
        pImgChain.LockAccess();
        
        //Is continous running?
        if (pImgChain.ContinousAcqRuns)
        {
            IntPtr pDummyBuffer = pImgChain.GetLastBufferSynced((Int32)nTimeout, false);
            pChainBuffer = pImgChain.GetLastBufferSynced((Int32)nTimeout, true);
        }
        else
        {
            pImgChain.SnapAsync(pImgChain.IsSnapODSupported);
            pChainBuffer = pImgChain.WaitForSnap(true);
        }
        
        pImgChain.ReleaseAccess();
        
        if (pChainBuffer != IntPtr.Zero)
        {
            pBuffer = pChainBuffer;
            
            if (pBuffer != IntPtr.Zero)
            {
                
                bool bRotated = pImgChain.IsImgRotated;
                Int32 nGrabHeight = -1;
                Int32 nGrabWidth = -1;
                Int32 nOffsetX = 0;
                Int32 nOffsetY = 0;
                pImgChain.GetGrabRect(ref nOffsetX, ref nOffsetY, ref nGrabWidth, ref nGrabHeight);
                // A rotated chain swaps the grab rectangle's sides: a grab rect 640 wide and 480
                // high gives an image 480 wide and 640 high.
                Int32 height = (bRotated) ? nGrabWidth : nGrabHeight;
                Int32 width = (bRotated) ? nGrabHeight : nGrabWidth;
                Int32 bytesPerPixel = pImgChain.BytesPerPixel;
                IImgAcquisition.EImgChainColorMode colorMode = pImgChain.ColorMode;
                tImage = GALDELIOCreateImage.CreateGALDELIOImage(width, height, (Int32)colorMode);
                IntPtr pImgBuffer = tImage.ImgBuffer;
                // Copies width × height × bytesPerPixel bytes, for example 640 × 480 × 1 = 307200,
                // so the new image's buffer must hold that many bytes for the chain's color mode.
                Module1.memcpy(pImgBuffer.ToPointer(), pBuffer.ToPointer(), (UInt32)(width * height * bytesPerPixel));
            }
        }

        return tImage;
    }

    public virtual event IImgCalibration.DoCalibrationDelegate CalibrationRequest { add { } remove { } }

    public virtual int raise_CalibrationRequest(ref TCalibData tData, object pObj)
    {
        return 0;
    }

    public virtual event IImgCalibration.CalibrationChanged OnCalibrationChanged;

    protected virtual void raise_OnCalibrationChanged(ref TCalibData tData)
    {
        // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it between
        // the check and the call.
        IImgCalibration.CalibrationChanged handler = OnCalibrationChanged;
        if (handler != null)
        {
            handler(ref tData);
        }
    }

    /// <summary>
    /// Returns a copy taken under the lock.
    /// </summary>
    public virtual TCalibData CalibrationData
    {
        get
        {
            TCalibData tData;
            Lock();
            tData = m_tCalibData;
            Unlock();
            return tData;
        }
    }

    /// <summary>
    /// Stores tData under the lock; listeners fire outside it, and only when the value changed.
    /// </summary>
    public virtual void SetCalibrationData(TCalibData tData)
    {
        bool bIsChanged;

        Lock();
        // The comparison and the store happen in one locked step, so two callers storing the same
        // new value raise the event only once.
        bIsChanged = !m_tCalibData.Equals(tData);
        m_tCalibData = tData;
        Unlock();

        if (bIsChanged)
        {
            raise_OnCalibrationChanged(ref tData);
        }
    }

    /// <summary>
    /// Grabs an image of the calibration plate from the chain of pObj (a
    /// GALDELIOCalibInputParameter), lets the MIL calibration compute factors and angle from its
    /// grid, and stores the result. Returns CAMCTRL_NOERR or a CAMCTRL_ error.
    /// </summary>
    public virtual unsafe int Calibrate(ref TCalibData tData, object pObj)
    {
        GALDELIOCalibInputParameter pInputParam = pObj as GALDELIOCalibInputParameter;
        BACalibInputData tNativeInput;
        // tResult starts from the stored data, so fields the native call does not write keep their
        // current values.
        TCalibData tResult = CalibrationData;
        int nHalRet;

        if (pInputParam == null || pInputParam.m_pImgChain == null)
        {
            return IImgChainErrors.CAMCTRL_INVALID_PARAMETER;
        }

        // The lock must not be held while grabbing: the chain's snap thread needs it.
        using (GALDELIOImage tImage = GrabNewImage(pInputParam.m_pImgChain, 10000))
        {
            if (tImage == null)
            {
                return IImgChainErrors.CAMCTRL_ERROR_ACCESS;
            }

            // The managed input struct is copied into a stack-local native struct, and the two
            // sizes must match.
            GALDELIOParamHelpers.CopyToNative(pInputParam.m_tCalibInput, &tNativeInput, sizeof(BACalibInputData));

            Lock();
            nHalRet = NativeHal.MILCalibrate(m_pMilImgAcq, (byte*)tImage.ImgBuffer.ToPointer(), tImage.Width, tImage.Height,
                                             &tNativeInput, &tResult.fFactorX, &tResult.fFactorY, &tResult.fAngle);
            Unlock();
        }

        // On a native error, the stored data and tData stay unchanged and the HAL code is mapped
        // to a CAMCTRL_ code.
        if (nHalRet != NativeHal.HAL_NOERR)
        {
            return GALDELIOImgChain.CamCtrlError(nHalRet);
        }

        // The angle offset is taken from the native input struct as it stands after the call, not
        // from the native outputs.
        tResult.fAngleOffset = tNativeInput.fAngleOffset;
        tData = tResult;
        SetCalibrationData(tResult);

        return IImgChainErrors.CAMCTRL_NOERR;
    }

    public virtual unsafe nint GetExtCalibrater()
    {
        // Returns a zero pointer when no native interface was given; otherwise it returns the same
        // pointer, which stays owned elsewhere.
        nint retVal = new IntPtr(0);
        
        if (m_pMilImgAcq != null)
        {
            retVal = new IntPtr(m_pMilImgAcq);
        }
        return retVal;
    }
    #endregion

    #region "Protected Members"

    protected void Lock() { m_lock.LPKFICLock(); }
    protected void Unlock() { m_lock.LPKFICUnlock(); }

    GALDELIOImgChainSync m_lock;
    #endregion

    #region "Dispose"
    
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) { if (bDisposing) { DisposeManaged(); } else { ReleaseNative(); } }
    void DisposeManaged() { ReleaseNative(); }
    void ReleaseNative() { }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    
    #endregion
}
