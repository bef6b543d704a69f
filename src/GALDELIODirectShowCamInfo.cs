using System;
using System.Windows.Forms;
using LPKFIPBase;
using TalteVio;

/// <summary>
/// Owns one selection dialog for its lifetime; the dialog is created hidden in the constructor and
/// only shown or hidden afterwards.
/// </summary>
class GALDELIODirectShowCamInfo : IDirectShowCamInfo, IDisposable {
    private delegate void OpenDlgDelegate(object ParentWindow);

    unsafe CLPKFGrabberBase * m_poGrabber;
    unsafe CLPKFCameraControlBase * m_poCameraControl;
    private delegate void ShowDlgDelegate(IWin32Window pWin32Wnd);

    private Form m_pDlg;
    GALDELIOImgChainSync m_lock;
    
    public unsafe GALDELIODirectShowCamInfo(IImgChain pImgChain, CLPKFGrabberBase * poGrabber, CLPKFCameraControlBase * poCameraControl) {
        m_poGrabber = poGrabber;
        m_poCameraControl = poCameraControl;
        m_lock = new GALDELIOImgChainSync();

        TalteVio.IParamSetMapGeneric <CImgChainParams>  pParamSets = pImgChain as TalteVio.IParamSetMapGeneric <CImgChainParams>;
        m_pDlg = new IxtaNor.GALDELIOSelectDSCamDlg(pImgChain, this, pParamSets);

        // Kept hidden until OpenCamSelectDlg is called.
        m_pDlg.Hide();
    }

    private void Free() {
        FreeDirectShowCamInfo();
        m_pDlg.Dispose();
    }

    private void FreeDirectShowCamInfo() {
        IDisposable pLock = m_lock;
        if (pLock != null) {
            pLock.Dispose();
        }
    }

    /// <summary>
    /// Runs on the parent's UI thread, or else on the dialog's thread, by calling itself again
    /// through Invoke; only the final call on the right thread shows the dialog.
    /// </summary>
    public virtual void OpenCamSelectDlg(object ParentWindow) {
        Form pParentWindow = null;
        if (m_pDlg != null) {
            pParentWindow = ParentWindow as Form;
            if (pParentWindow!= null && pParentWindow.InvokeRequired) {
                OpenDlgDelegate d = new OpenDlgDelegate(this.OpenCamSelectDlg);
                pParentWindow.Invoke(d, ParentWindow);
            } else {
                if (m_pDlg.InvokeRequired) {
                    OpenDlgDelegate d = new OpenDlgDelegate(this.OpenCamSelectDlg);
                    m_pDlg.Invoke(d, ParentWindow);
                } else {
                    // Without a usable parent, the first open application form becomes the owner,
                    // if there is one.
                    if (pParentWindow == null) {
                        FormCollection openForms = System.Windows.Forms.Application.OpenForms;
                        if (openForms.Count > 0 && openForms[0] != null) {
                            pParentWindow = openForms[0];
                        }
                    }

                    IxtaNor.GALDELIOSelectDSCamDlg pSelectDlg = m_pDlg as IxtaNor.GALDELIOSelectDSCamDlg;
                    if (pSelectDlg != null) {
                        // Owner is set before Show so the dialog stays above the chosen parent.
                        pSelectDlg.Owner = pParentWindow;
                        // A dialog that is still open is only brought to the front: Show throws
                        // on a visible form.
                        if (pSelectDlg.Visible) {
                            pSelectDlg.Activate();
                        } else if (pParentWindow == null) {
                            pSelectDlg.Show();
                        } else if (pParentWindow.InvokeRequired) {
                            // The Show function is executed within the GUI thread so we need to use Invoke
                            ShowDlgDelegate d = new ShowDlgDelegate(pSelectDlg.Show);
                            pParentWindow.Invoke(d, pParentWindow);
                        } else {
                            pSelectDlg.Show(pParentWindow);
                        }
                
                        // The camera list is refilled after showing, so every opening shows the
                        // current cameras.
                        pSelectDlg.UpdateDSCamCB();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Friendly name of the selected camera, "" when none is selected
    /// </summary>
    public virtual unsafe string ActFriendlyName {
        get {
            Lock();
            string strName = NativeHal.DSGetActFriendlyName(m_poGrabber);
            Unlock();
            return strName;
        }
    }

    /// <summary>
    /// Number of attached cameras
    /// </summary>
    public virtual unsafe int CameraCount {
        get {
            Lock();
            int nCount = NativeHal.DSGetCameraCount(m_poGrabber);
            Unlock();
            return nCount;
        }
    }

    /// <summary>
    /// Friendly name of camera nIdx, null outside the range
    /// </summary>
    public virtual unsafe string get_FriendlyName(int nIdx) {
        Lock();
        string strName = NativeHal.DSGetFriendlyName(m_poGrabber, nIdx);
        Unlock();
        return strName;
    }

    /// <summary>
    /// True when this image chain holds a camera
    /// </summary>
    public virtual unsafe bool IsCamSelected() {
        Lock();
        bool bSelected = NativeHal.DSIsCamSelected(m_poGrabber);
        Unlock();
        return bSelected;
    }

    /// <summary>
    /// Selects camera nIdx for this image chain; a camera held by another image chain or an index
    /// out of range gives an error code
    /// </summary>
    public virtual unsafe int SelectCam(int nIdx) {
        Lock();
        int nHalRet = NativeHal.DSSelectCam(m_poGrabber, nIdx);
        Unlock();
        return GALDELIOImgChain.CamCtrlError(nHalRet);
    }

    /// <summary>
    /// Releases the selected camera
    /// </summary>
    public virtual unsafe int DeSelectCam() {
        Lock();
        int nHalRet = NativeHal.DSDeSelectCam(m_poGrabber);
        Unlock();
        return GALDELIOImgChain.CamCtrlError(nHalRet);
    }

    public virtual void SetCamCtrlSettingsDlg(ICamCtrlSettingsDlg pCamCtrlSettingsDlg) {
        IxtaNor.GALDELIOSelectDSCamDlg pDlg = m_pDlg as IxtaNor.GALDELIOSelectDSCamDlg;
        if (pDlg != null) {
            pDlg.SetCamSettingsDlg(pCamCtrlSettingsDlg);
        }
    }

    public virtual void CloseCamSelectDlg() {
        this.m_pDlg.Hide();
    }

    protected void Lock() {
        this.m_lock.LPKFICLock();
    }

    protected void Unlock() {
        this.m_lock.LPKFICUnlock();
    }

    /// <summary>
    /// Both branches release the lock; disposing also disposes the dialog form.
    /// </summary>
    protected virtual void Dispose ( bool disposing ) {
        if(disposing) {
            this.Free();
        } else {
            this.FreeDirectShowCamInfo();
        }
    }

    #region IDisposable Members

    public void Dispose() {
        // Take yourself off the Finalization queue
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    #endregion
}
