/*
 * Holds the current camera calibration and hands calibration work to a single subscribed handler.
 * Calibrate locks, raises CalibrationRequest with the caller's data, and on CAMCTRL_NOERR stores
 * the result through SetCalibrationData. SetCalibrationData writes the value both to m_calibData
 * and into the active parameter set of the shared map. It raises OnCalibrationChanged only when
 * the new value differs from the stored one. Calibration state and the request handler are guarded
 * by m_lock, while OnCalibrationChanged subscriptions are synchronized on the instance itself.
 */
using System;
using LPKFIPBase;

using TalteVio;



    class GALDELIODefaultCalibration : IImgCalibration, IDisposable
    {
        #region constructor ... destructor

        /// <summary>
        /// Starts from the identity calibration: no rotation, angle offset or shift, and a factor
        /// of 1 on both axes. The delegate passed here counts as the one request handler, so
        /// CalibrationRequest cannot add another until this one is removed.
        /// </summary>
        public GALDELIODefaultCalibration(IImgCalibration.DoCalibrationDelegate pCalibDelegate, IParamSetMapGeneric<CImgChainParams> pParamSets)
        {
            m_lock = new GALDELIOImgChainSync();
            m_pCalibDelegate = pCalibDelegate;
            m_calibData.fAngle = 0.0;
            m_calibData.fFactorX = 1.0;
            m_calibData.fFactorY = 1.0;
            m_calibData.fShiftX = 0.0;
            m_calibData.fShiftY = 0.0;
            m_calibData.fAngleOffset = 0.0;

            m_pParamSets = pParamSets;
        }

        /// <summary>
        /// Leaves m_calibData at the default value of TCalibData and attaches no request handler,
        /// so Calibrate returns CAMCTRL_NOT_INITIALIZED until a handler subscribes.
        /// </summary>
        public GALDELIODefaultCalibration(IParamSetMapGeneric<CImgChainParams> pParamSets)
        {
            m_lock = new GALDELIOImgChainSync();
            m_pCalibDelegate = null;

            m_pParamSets = pParamSets;
        }

        ~GALDELIODefaultCalibration()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void ReleaseManagedResources()
        {
            ReleaseNativeResources();
        }

        protected virtual void ReleaseNativeResources()
        {
        }

        #endregion constructor ... destructor

        #region public methods

		/// <summary>
		/// Returns CAMCTRL_NOT_INITIALIZED without a handler, CAMCTRL_UNKNOWN_ERROR when pObj is
		/// null, and otherwise the handler's code. pObj must be a GALDELIOCalibInputParameter; any
		/// other type makes the cast throw InvalidCastException. tData is passed by reference so
		/// the handler can return calibrated values in it, and only those returned values are
		/// stored.
		/// </summary>
		public virtual Int32 Calibrate(ref  TCalibData tData, object pObj)
		{
            int nRet;
            GALDELIOCalibInputParameter pInputParam = null;
            if (m_pCalibDelegate == null)
                return IImgChainErrors.CAMCTRL_NOT_INITIALIZED;

			nRet = IImgChainErrors.CAMCTRL_UNKNOWN_ERROR;
            pInputParam = (GALDELIOCalibInputParameter)pObj;

			if (pInputParam != null)
			{
                Lock();
                // raise_CalibrationRequest and SetCalibrationData lock again while the lock is
                // already held here, so GALDELIOImgChainSync must allow the same thread to
                // re-enter. A handler that throws still leaves the lock released.
                try
                {
                    nRet = raise_CalibrationRequest(ref tData, pInputParam);
                    if (nRet == IImgChainErrors.CAMCTRL_NOERR)
                    {
                        SetCalibrationData(tData);
                    }
                }
                finally
                {
                    Unlock();
                }
            }
			return nRet;
		}

		/// <summary>
		/// Keeps at most one handler: add is ignored while a handler is attached, so a second
		/// subscriber is never called. Remove subtracts the given delegate, and removing one that
		/// is not attached leaves the current handler in place.
		/// </summary>
		public virtual event IImgCalibration.DoCalibrationDelegate CalibrationRequest
		{
			add
			{
                Lock();
                if (m_pCalibDelegate == null)
                {
                    m_pCalibDelegate += value;
                } 
                Unlock();
			}
			remove
			{
                Lock();
                if (m_pCalibDelegate != null)
                {
                    m_pCalibDelegate -= value;
                } 
                Unlock();
			}
        }

        /// <summary>
        /// Returns -1 when no handler is attached. The handler is invoked under m_lock, which add
        /// and remove also take, so the handler cannot change during the call.
        /// </summary>
        public virtual Int32 raise_CalibrationRequest(ref TCalibData tData, object pObj)
        {
            Int32 i32Retval = -1;
            Lock();
            try
            {
                if (m_pCalibDelegate != null)
                    i32Retval = m_pCalibDelegate(ref tData, pObj);
            }
            finally
            {
                Unlock();
            }
            return i32Retval;
        }


		/// <summary>
		/// The Synchronized attribute serializes add and remove by locking this instance, which is
		/// separate from m_lock.
		/// </summary>
		public virtual event IImgCalibration.CalibrationChanged OnCalibrationChanged
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
                OnCalibrationChangedEvent += value;
				
			}
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove 
			{
                OnCalibrationChangedEvent -= value;
			}
        }


        /// <summary>
        /// Copying the delegate into a local first means a handler removed on another thread
        /// between the null check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void raise_OnCalibrationChanged(ref  TCalibData tData)
        {
			IImgCalibration.CalibrationChanged handler;
				
			
			handler = OnCalibrationChangedEvent;
            if (handler != null) handler(ref tData);
        }

        /// <summary>
        /// Example: setting the same values twice stores them both times but raises
        /// OnCalibrationChanged only the first time. The event is raised after Unlock, so handlers
        /// do not run under this method's own lock; when called from Calibrate, the outer lock is
        /// still held during the event.
        /// </summary>
        public virtual void SetCalibrationData(TCalibData tData)
        {
            Boolean bIsChanged;
            String strKey = null;
            CImgChainParams oImgParams = null;

            Lock();
            bIsChanged = !m_calibData.Equals(tData);
            
            m_calibData = tData;

            // Only the set under ActKey receives the calibration, and sets under other keys keep
            // theirs. The modified set is stored back through the indexer under the same key.
            if (m_pParamSets != null)
            {
                strKey = m_pParamSets.ActKey;
                oImgParams = m_pParamSets[strKey];
                ((ILPKFParamSet<TImgChainParams>)oImgParams).ParamSet.calibData = tData;
                m_pParamSets[strKey] = oImgParams;
            }
            Unlock();

            if (bIsChanged)
            {
                raise_OnCalibrationChanged(ref tData);
            }
        }


		/// <summary>
		/// Reads under the same lock that SetCalibrationData holds while writing, so a reader never
		/// sees a value in mid-update.
		/// </summary>
		public virtual TCalibData CalibrationData
		{
			get 
			{
                TCalibData calibDataBfr;
                Lock();
                calibDataBfr = m_calibData;
				Unlock();
                return calibDataBfr;
			}
		}

		public virtual void  TransformPixelToWorld(ref  IPDblPoint pt)
		{
			throw new System.NotImplementedException("GALDELIODefaultCalibration::TransformPixelToWorld is not implemented yet. For accessing ROI in world coordinates, use IImgAcquisition::GetROI_WorldCoord, IImgAcquisition::SetROI_WorldCoord");
		}
		public virtual void  TransformWorldToPixel(ref  IPDblPoint pt)
		{
			throw new System.NotImplementedException("GALDELIODefaultCalibration::TransformWorldToPixel is not implemented yet. For accessing ROI in world coordinates, use IImgAcquisition::GetROI_WorldCoord, IImgAcquisition::SetROI_WorldCoord");
		}
		/// <summary>
		/// These members return fixed values regardless of the stored calibration: -1 for the ID
		/// and for association, true for IsCalibrated, and a zero pointer for the external
		/// calibrater.
		/// </summary>
		public virtual Int32  GetCalibID()
		{
            return -1;
		}

		public virtual Int32  AssociateCalib(Int32  idObj)
		{
            return -1;
		}
		public virtual Boolean  IsCalibrated()
		{
            return true;
		}

		public virtual IntPtr  GetExtCalibrater()
		{
			return new System.IntPtr(0);
		}

        #endregion public methods

        #region member data
		
        /// <summary>
        /// May be null; SetCalibrationData then updates only m_calibData.
        /// </summary>
        private IParamSetMapGeneric<CImgChainParams> m_pParamSets;
        
        /// <summary>
        /// The single request handler; while it is null, Calibrate does not run.
        /// </summary>
        private IImgCalibration.DoCalibrationDelegate m_pCalibDelegate;
        private TCalibData m_calibData;
		
		private IImgCalibration.CalibrationChanged OnCalibrationChangedEvent;

        private GALDELIOImgChainSync m_lock;

        #endregion member data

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
