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
                        if (pParentWindow == null) {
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
    /// Both branches release only the lock; the dialog form is not disposed here.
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
