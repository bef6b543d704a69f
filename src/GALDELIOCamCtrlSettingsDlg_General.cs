/*
 * Wraps one camera-control Form that is built once, kept hidden, and reused. The constructor
 * creates the form from the image chain, grabber settings and calibration. OpenSettingsDlg
 * refreshes and shows the form on the thread that owns it, CloseSettingsDlg only hides it, and
 * Dispose(true) finally disposes it. OpenSettingsDlg re-enters itself through Control.Invoke until
 * it runs on a thread that needs no marshalling, so the refresh and show steps run there. Lock and
 * Unlock expose the shared chain sync object to subclasses.
 */
using System;
using LPKFIPBase;
using System.Windows.Forms;
using TalteVio;
using IxtaNor;

    class GALDELIOCamCtrlSettingsDlg_General : ICamCtrlSettingsDlg, IDisposable
    {
        #region constructor ... destructor

        /// <summary>
        /// The image chain must also implement IParamSetMapGeneric&lt;CImgChainParams&gt;, or the
        /// cast below throws InvalidCastException. The form is created once here and hidden, so
        /// every later open reuses it and keeps its state.
        /// </summary>
        public GALDELIOCamCtrlSettingsDlg_General(IImgChain pImgChain, IAnalogGrabberSettings pAnalogGrabberSettings, IImgCalibration pImgCalib)
        {
            m_pImgChain = pImgChain;
            m_pParamSets = (IParamSetMapGeneric<CImgChainParams>)m_pImgChain;
            m_pAnalogGrabberSettings = pAnalogGrabberSettings;
            m_pImgCalib = pImgCalib;
            m_lock = new GALDELIOImgChainSync();

            m_pDlg = new IxtaNor.GALDELIOCamCtrlDlg(m_pImgChain, m_pAnalogGrabberSettings, m_pImgCalib, m_pParamSets);
            m_pDlg.Hide();
        }

        /// <summary>
        /// The finalizer only reaches ReleaseNativeResources, so the form is disposed only through
        /// an explicit Dispose call.
        /// </summary>
        ~GALDELIOCamCtrlSettingsDlg_General()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the form first, then runs the native release step, which is the same step the
        /// finalizer path uses.
        /// </summary>
        protected virtual void ReleaseManagedResources()
        {
            m_pDlg.Dispose();
            ReleaseNativeResources();
        }

        protected virtual void ReleaseNativeResources()
        {
        }

        #endregion constructor ... destructor

        #region public methods

        /// <summary>
        /// Control.Invoke needs a delegate and an argument array, so these signatures let
        /// OpenSettingsDlg and Form.Show(IWin32Window) be sent to another thread.
        /// </summary>
        private delegate void OpenDlgDelegate(object ParentWindowHandle);
        private delegate void ShowDlgDelegate(System.Windows.Forms.IWin32Window pWin32Wnd);

        /// <summary>
        /// Handles three cases in order. If the parent Form needs invoking, the whole call is
        /// re-sent to the parent's thread. Otherwise, if the dialog itself needs invoking, the call
        /// is re-sent to the dialog's thread. Only on a thread that needs neither does it refresh
        /// and show the dialog. Control.Invoke blocks the caller until that re-entry finishes. A
        /// ParentWindow that is not a Form counts as no parent, and nothing happens when m_pDlg is
        /// null.
        /// </summary>
        public virtual void OpenSettingsDlg(object ParentWindow)
        {
            Form poParent = null;
            GALDELIOCamCtrlDlg poGALDELIODlg = null;
            FormCollection poApplFormsCollection;
            Object[] aInvokeParam;
            OpenDlgDelegate pOpenDelegate;
            ShowDlgDelegate pShowDelegate;

            pOpenDelegate = null;
            poGALDELIODlg = null;
            poApplFormsCollection = null;
            pShowDelegate = null;

            if (m_pDlg != null)
            {
                poParent = ParentWindow as Form;
                if ((poParent != null) && (poParent.InvokeRequired))
                {
                    pOpenDelegate = new OpenDlgDelegate(OpenSettingsDlg);
                    aInvokeParam = new Object[1];
                    aInvokeParam[0] = ParentWindow;
                    poParent.Invoke(pOpenDelegate, aInvokeParam);
                    return;
                }
                else if (m_pDlg.InvokeRequired)
                {
                    pOpenDelegate = new OpenDlgDelegate(OpenSettingsDlg);
                    aInvokeParam = new Object[1];
                    aInvokeParam[0] = ParentWindow;
                    m_pDlg.Invoke(pOpenDelegate, aInvokeParam);
                    return;
                }
                else
                {
                    // UpdateCamControls runs on every open, including when the dialog is already
                    // visible and is only re-activated.
                    UpdateDlgControls();
                    poGALDELIODlg = m_pDlg as GALDELIOCamCtrlDlg;

                    if (poGALDELIODlg != null)
                    {
                        // Owner is set from the caller's parent before the fallback below runs.
                        // With no Form parent it is therefore set to null, and the fallback form
                        // reaches the dialog only through Show(owner).
                        poGALDELIODlg.Owner = poParent;

                        if (poParent == null)
                        {
                            // Falls back to the first entry of Application.OpenForms as the owner.
                            // With no open forms, the dialog is shown unowned.
                            poApplFormsCollection = Application.OpenForms;
                            if (poApplFormsCollection.Count > 0 && poApplFormsCollection[0] != null)
                            {
                                poParent = poApplFormsCollection[0];
                            }
                        }

                        // A dialog that is still open is only brought to the front: Show throws
                        // on a visible form.
                        if (poGALDELIODlg.Visible)
                        {
                            poGALDELIODlg.Activate();
                        }
                        else if (poParent != null)
                        {
                            // The fallback form may belong to a different UI thread than the
                            // current one, so Show is marshalled to it with that form as the owner
                            // argument.
                            if (poParent.InvokeRequired)
                            {
                                pShowDelegate = poGALDELIODlg.Show;
                                aInvokeParam = new Object[1];
                                aInvokeParam[0] = poParent;
                                poParent.Invoke(pShowDelegate, aInvokeParam);
                            }
                            else
                            {
                                poGALDELIODlg.Show(poParent);
                            }
                        }
                        else
                        {
                            poGALDELIODlg.Show();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides without disposing, so the next OpenSettingsDlg reuses the same form; clearing
        /// Owner detaches it from its parent first.
        /// </summary>
        public virtual void CloseSettingsDlg()
        {
            m_pDlg.Owner = null;
            m_pDlg.Hide();
        }

        /// <summary>
        /// Refreshes only when the form is a GALDELIOCamCtrlDlg, and does no thread marshalling of
        /// its own, unlike OpenSettingsDlg.
        /// </summary>
        public void UpdateDlgControls()
        {
            GALDELIOCamCtrlDlg poGALDELIODlg = null;
            poGALDELIODlg = m_pDlg as GALDELIOCamCtrlDlg;

            if (poGALDELIODlg != null)
            {
                poGALDELIODlg.UpdateCamControls();
            }
        }

        #endregion public methods

        #region member data

        /// <summary>
        /// Held as the base Form type; the dialog-specific calls above cast it back to
        /// GALDELIOCamCtrlDlg.
        /// </summary>
        private System.Windows.Forms.Form m_pDlg;

        private IImgChain m_pImgChain;
        private IAnalogGrabberSettings m_pAnalogGrabberSettings;
        private IImgCalibration m_pImgCalib;
        private IParamSetMapGeneric<CImgChainParams> m_pParamSets;
        private GALDELIOImgChainSync m_lock;

        #endregion member data

        #region protected methods

        /// <summary>
        /// Every Lock needs a matching Unlock, including when an exception is thrown, or the chain
        /// sync stays held.
        /// </summary>
        protected void Lock()
        {
            m_lock.LPKFICLock();
        }

        protected void Unlock()
        {
            m_lock.LPKFICUnlock();
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // Release all managed and unmanaged resources
                ReleaseManagedResources();
            }
            else
            {
                // Release all unmanaged resources
                // do not call any methods on Managed members here,
                // as they may be already finalized, disposed!
                ReleaseNativeResources();
            }
        }

        #endregion protected methods
    }
