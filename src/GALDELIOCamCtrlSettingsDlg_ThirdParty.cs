using System;
using LPKFIPBase;

    /// <summary>
    /// Settings-dialog holder for a camera driven through a native control object, which shows
    /// its own dialog. It releases nothing; it only keeps the pointer it was given.
    /// </summary>
    unsafe class GALDELIOCamCtrlSettingsDlg_ThirdParty : ICamCtrlSettingsDlg, IDisposable
    {
        #region member data

        /// <summary>
        /// The pointer is stored but never freed here, so the caller owns the native object and
        /// must keep it alive for this holder's lifetime.
        /// </summary>
        private unsafe CLPKFCameraControlBase* m_poCameraControl;
        private GALDELIOImgChainSync m_lock;

        #endregion member data

        #region constructor ... destructor

        public unsafe GALDELIOCamCtrlSettingsDlg_ThirdParty(CLPKFCameraControlBase* poCamControl)
            : base()
        {
            m_lock = new GALDELIOImgChainSync();
            m_poCameraControl = poCamControl;
        }

        ~GALDELIOCamCtrlSettingsDlg_ThirdParty()
        {
            // The finalizer path touches only native cleanup, since managed members may already be
            // finalized.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Explicit disposal already ran the full cleanup, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        protected virtual void ReleaseManagedResources()
        {
            // Managed release also runs native release, so one Dispose(true) covers both.
            ReleaseNativeResources();
        }

        protected virtual void ReleaseNativeResources()
        {
        }

        #endregion constructor ... destructor

        #region public methods

        /// <summary>
        /// Asks the camera control to show its own settings dialog
        /// </summary>
        public virtual void OpenSettingsDlg(object ParentWindow)
        {
            Lock();
            NativeHal.CameraControlShowSettingsDlg(m_poCameraControl);
            Unlock();
        }

        public virtual void CloseSettingsDlg()
        {
        }

        #endregion public methods

        #region protected methods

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
