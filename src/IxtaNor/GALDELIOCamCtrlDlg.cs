/*
 * Shows the current camera settings in a dialog and lets the user switch between named parameter
 * sets. Both constructors store the image chain, the analog grabber settings, the calibration
 * object and the parameter set map. They then build the designer controls and fill the
 * mirror/rotate list. UpdateCamControls reads every setting from those objects and either shows it
 * or disables its controls when the read fails or the setting is not supported. Choosing a
 * parameter set activates it in the map and calls UpdateCamControls again, so all controls follow
 * the new set. Errors are forwarded only when the chain is a GALDELIOImgChain.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;


namespace IxtaNor
{
	public partial class GALDELIOCamCtrlDlg : GALDELIO.Core.UI.Common.CoreResources.Forms.CProBaseForm
	{
	

		/// <summary>
		/// The position of each entry is the MirrorAndRotate value it stands for, because
		/// UpdateCamControls sets the combo's SelectedIndex straight from MirrorAndRotate. For
		/// example, value 4 selects "Rot. 90 clockwise" and value 7 selects "Rot. 180". Reordering
		/// these eight strings changes what each value shows.
		/// </summary>
		private static string[] m_strMirrRot = {"None", "Horizontal (Y axis)", "Vertical (X axis)", "Both",
												"Rot. 90 clockwise", "Rot. 90 clockwise, horz. mirrored",
												"Rot. 90 clockwise, vert. mirrored", "Rot. 180"};

		/// <summary>
		/// The main source of camera state. Frame rate, aperture, gains, acquisition mode, image
		/// settings, ROI, RGB gain and mirror/rotate are all read through it, and it is also
		/// queried for optional interfaces.
		/// </summary>
		private LPKFIPBase.IImgChain m_pImgChain;
		/// <summary>
		/// Supplies the AD gain and AD offset, which drive the gain and brightness controls. Each
		/// has its own Supported flag, which is checked instead of an error code.
		/// </summary>
		private LPKFIPBase.IAnalogGrabberSettings m_pAnalogGrabberSettings;
		/// <summary>
		/// Read for the angle and X/Y factors shown in the calibration text boxes.
		/// </summary>
		public LPKFIPBase.IImgCalibration m_pImgCalib;

		/// <summary>
		/// UpdateCamControls sets this to false before it writes camera values into the controls
		/// and back to true when it finishes.
		/// </summary>
		bool m_bUpdateCamParams;


		/// <summary>
		/// Holds the named parameter sets. Its keys fill the parameter set combo, ActKey marks the
		/// active set, and ActivateParams switches sets by key.
		/// </summary>
		private TalteVio.IParamSetMapGeneric<LPKFIPBase.CImgChainParams> m_pParamSets;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox groupBoxDSCamSelection;

        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton buttonSelectDSCam;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton buttonClose;
        GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox groupBox1;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal numUpDownCalibDistY;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal numUpDownCalibDistX;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal numUpDownCalibCountY;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal numUpDownCalibCountX;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal numUpDownAngleOffset;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel label4;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel label3;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel label2;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel label1;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel label5;

		
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox m_groupBoxCamControl;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox m_groupBoxOperationMode;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox m_groupBoxExternalControl;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox m_groupBoxCalibration;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox m_groupBoxROI;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox m_groupBoxMisc;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox m_groupBoxParamSets;
        private OpenFileDialog openFileDialog1;
        public GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar m_trackbarGain;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar m_trackbarBrightness;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar m_trackBarContrast;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar m_trackBarExposure;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar m_trackBarGammaCorr;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar m_trackBarSharpness;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar m_trackBarWhiteBalance;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar m_trackBarBacklightComp;

		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProCheckBox m_checkBoxWhiteBalanceAuto;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProCheckBox m_checkBoxExposureAuto;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProCheckBox m_checkBoxBacklightCompEnabled;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProCheckBox m_checkBoxBacklightCompAuto;

		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownGammaCorr;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownSharpness;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownBacklightComp;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownWhiteBalance;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownExposure;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownContrast;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownBrightness;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownGain;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownFramerate;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownAperture;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownLighting;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownDigitalGain;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownROISizeY;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownROISizeX;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownROIOffsY;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownROIOffsX;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownGainGreen;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownGainBlue;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal m_numUpDownGainRed;


		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProComboBox m_comboBoxAcqMode;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProComboBox m_comboBoxMirrorRotate;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelGain;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelGammaCorr;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelSharpness;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelBacklightComp;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelWhiteBalance;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelExposure;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelContrast;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelFramerate;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelAcqMode;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelAperture;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelLighting;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelBrightness;
        private GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton m_btnCalibrate;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelCalibAngle;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelCalibY;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelCalibX;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelROISizeX;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelROIOffsX;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelROIOffsY;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelROISizeY;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelDigitalGain;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelRGBGain;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel labelMirrorRotate;
		public System.Windows.Forms.TextBox m_textBoxCalibX;
		public System.Windows.Forms.TextBox m_textBoxCalibAngle;
		public System.Windows.Forms.TextBox m_textBoxCalibY;
		public GALDELIO.Core.UI.Common.CoreResources.Controls.CProComboBox m_comboBoxParamSet;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton m_btnSaveParamSet;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton m_btnLoadAllParamSets;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton m_btnSaveAllParamSets;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton m_btnLoadParamSet;
		private GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton m_btnAddParamSet;

		/// <summary>
		/// Checked for null in DisposeComponents before it is disposed.
		/// </summary>
		private System.ComponentModel.Container components;


		/// <summary>
		/// All four objects stored by _InitConstr are used here without null checks, so they must
		/// all be set before this runs. The method can be called repeatedly;
		/// SetCamParamSetComboBoxEntry calls it after every parameter set change.
		/// </summary>
		public void UpdateCamControls()
		{
			int nRet, i, nValue;
			// Stays -1 if GetAcqMode fails; in that case it is never used, because the acquisition
			// mode combo is disabled instead.
			int nCurPosAcqMode = -1;
			LPKFIPBase.IImagingPlugin pImgChain;
			bool bIsAuto = false;
			double fValue = -1.0;
            LPKFIPBase.IImgAcqMILHelper pImgAcqMILHelper = null;
			LPKFIPBase.IDirectShowCamInfo pDirectShowCamInfo = null;

			nRet = 0;
			nValue = 0;
			bool bIsOffsetEnabled = false;

			((ComboBox)m_comboBoxMirrorRotate).SelectedIndex = m_pImgChain.MirrorAndRotate;
			((ComboBox)m_comboBoxParamSet).Items.Clear();

			// Rebuilds the parameter set list from scratch, in the map's key order, so repeated
			// refreshes don't add duplicate entries.
			for (i = 0; i < m_pParamSets.NumParamSets; i++)
				((ComboBox)m_comboBoxParamSet).Items.Add(String.Copy(m_pParamSets.get_Key(i)));

			// FindStringExact returns -1 when ActKey is not among the items, and setting
			// SelectedIndex to -1 leaves the combo with no selection.
			int nIdx = ((ComboBox)m_comboBoxParamSet).FindStringExact(m_pParamSets.ActKey);
			((ComboBox)m_comboBoxParamSet).SelectedIndex = nIdx;
			((ComboBox)m_comboBoxParamSet).Update();

			m_bUpdateCamParams = false;


			// Each Get call below writes its result through ref and returns a code. Only
			// CAMCTRL_NOERR counts as success. Any other code disables the matching controls and
			// leaves their displayed value as it was.
			nRet = m_pImgChain.GetFps(ref fValue);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
				((Control)m_numUpDownFramerate).Enabled = false;
			else
			{
				((NumericUpDown)m_numUpDownFramerate).Value = (decimal)fValue;
			}

			// fValue is reused from the frame rate read. On success it holds the aperture.
			nRet = m_pImgChain.GetAperture(ref fValue);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
				((Control)m_numUpDownAperture).Enabled = false;
			else
			{
                ((NumericUpDown)m_numUpDownAperture).Value = (decimal)fValue;
			}

			// Digital gain has only a numeric control and no track bar, so a failure disables just
			// that control.
			nRet = m_pImgChain.GetDigitalGain(ref nValue);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
				((Control)m_numUpDownDigitalGain).Enabled = false;
			else
				((NumericUpDown)m_numUpDownDigitalGain).Value = nValue;

			// The returned mode is used as a list position. It must lie within the names added
			// below, or setting SelectedIndex throws.
			nRet = m_pImgChain.GetAcqMode(ref nCurPosAcqMode);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
				((Control)m_comboBoxAcqMode).Enabled = false;
			else
			{
				((ComboBox)m_comboBoxAcqMode).Items.Clear();

				// Fills the combo with one name per mode in index order. For example, a current
				// mode of 2 selects the third name.
				for (i = 0; i < m_pImgChain.NumAcqModes; i++)
					((ComboBox)m_comboBoxAcqMode).Items.Add(String.Copy(m_pImgChain.get_AcqModeName(i)));

				((ComboBox)m_comboBoxAcqMode).SelectedIndex = nCurPosAcqMode;
				((Control)m_comboBoxAcqMode).Update();
			}


			// Gain is not read from the chain. It comes from the grabber settings, and the support
			// flag decides whether the control and its track bar are shown or disabled.
			if (m_pAnalogGrabberSettings.ADGainSupported == true)
			{
				((NumericUpDown)m_numUpDownGain).Value = (decimal)m_pAnalogGrabberSettings.ADGain;
			}
			else
			{
				((Control)m_numUpDownGain).Enabled = false;
				((Control)m_trackbarGain).Enabled = false;
			}

			// The brightness controls show the grabber's AD offset, again gated by its own support
			// flag rather than by an error code.
			if (m_pAnalogGrabberSettings.ADOffsetSupported == true)
			{
				((NumericUpDown)m_numUpDownBrightness).Value = (decimal)m_pAnalogGrabberSettings.ADOffset;
			}
			else
			{
				((Control)m_numUpDownBrightness).Enabled = false;
				((Control)m_trackbarBrightness).Enabled = false;
			}	

			nRet = m_pImgChain.GetContrast(ref nValue);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
			{
				((Control)m_numUpDownContrast).Enabled = false;
				((Control)m_trackBarContrast).Enabled = false;
			}
			else
				((NumericUpDown)m_numUpDownContrast).Value = nValue;

				
			// bIsAuto is shared by the exposure, white balance and backlight reads. Its value is
			// read only after a call has succeeded and filled it.
			nRet = m_pImgChain.GetExposure(ref nValue, ref bIsAuto);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
			{
				((Control)m_numUpDownExposure).Enabled = false;
				((Control)m_trackBarExposure).Enabled = false;
				((Control)m_checkBoxExposureAuto).Enabled = false;
			}
			else
			{
				((NumericUpDown)m_numUpDownExposure).Value = nValue;

				if (bIsAuto == true)
					((CheckBox)m_checkBoxExposureAuto).CheckState = CheckState.Checked;
				else
					((CheckBox)m_checkBoxExposureAuto).CheckState = CheckState.Unchecked;
			}

			nRet = m_pImgChain.GetWhiteBalance(ref nValue, ref bIsAuto);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
			{
				((Control)m_numUpDownWhiteBalance).Enabled = false;
				((Control)m_trackBarWhiteBalance).Enabled = false;
				((Control)m_checkBoxWhiteBalanceAuto).Enabled = false;
			}
			else
			{
				((NumericUpDown)m_numUpDownWhiteBalance).Value = nValue;

				if (bIsAuto == true)
					((CheckBox)m_checkBoxWhiteBalanceAuto).CheckState = CheckState.Checked;
				else
					((CheckBox)m_checkBoxWhiteBalanceAuto).CheckState = CheckState.Unchecked;
			}

			// One call fills three outputs. A failure disables the value, its track bar and both
			// check boxes together.
			nRet = m_pImgChain.GetBacklightCompOffset(ref nValue, ref bIsAuto, ref bIsOffsetEnabled);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
			{
				((Control)m_numUpDownBacklightComp).Enabled = false;
				((Control)m_trackBarBacklightComp).Enabled = false;
				((Control)m_checkBoxBacklightCompAuto).Enabled = false;
				((Control)m_checkBoxBacklightCompEnabled).Enabled = false;
			}
			else
			{
				((NumericUpDown)m_numUpDownBacklightComp).Value = nValue;

				if (bIsAuto == true)
					((CheckBox)m_checkBoxBacklightCompAuto).CheckState = CheckState.Checked;
				else
					((CheckBox)m_checkBoxBacklightCompAuto).CheckState = CheckState.Unchecked;

				if (bIsOffsetEnabled == true)
					((CheckBox)m_checkBoxBacklightCompEnabled).CheckState = CheckState.Checked;
				else
					((CheckBox)m_checkBoxBacklightCompEnabled).CheckState = CheckState.Unchecked;
			}

			nRet = m_pImgChain.GetSharpness(ref nValue);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
			{
				((Control)m_numUpDownSharpness).Enabled = false;
				((Control)m_trackBarSharpness).Enabled = false;
			}
			else
				((NumericUpDown)m_numUpDownSharpness).Value = nValue;

			nRet = m_pImgChain.GetGammaCorr(ref nValue);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
			{
				((Control)m_numUpDownGammaCorr).Enabled = false;
				((Control)m_trackBarGammaCorr).Enabled = false;
			}
			else
				((NumericUpDown)m_numUpDownGammaCorr).Value = nValue;


			// A failed GetROI leaves the -1 starting values, which are not shown: the ROI
			// controls are disabled instead.
			int nOffsX = -1, nOffsY = -1, nSizeX = -1, nSizeY = -1;

			// A single call returns all four ROI values, so one failure disables all four ROI
			// controls.
			nRet = m_pImgChain.GetROI(ref nOffsX, ref nOffsY, ref nSizeX, ref nSizeY);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
			{
				((Control)m_numUpDownROIOffsX).Enabled = false;
				((Control)m_numUpDownROIOffsY).Enabled = false;
				((Control)m_numUpDownROISizeX).Enabled = false;
				((Control)m_numUpDownROISizeY).Enabled = false;
			}
			else
			{
				((NumericUpDown)m_numUpDownROIOffsX).Value = nOffsX;
				((NumericUpDown)m_numUpDownROIOffsY).Value = nOffsY;
				((NumericUpDown)m_numUpDownROISizeX).Value = nSizeX;
				((NumericUpDown)m_numUpDownROISizeY).Value = nSizeY;
			}

			
			// Starts at the type's default value and is filled by GetGainRGB. The red, green and
			// blue members are cast to decimal for the three controls.
			LPKFIPBase.IPRGB GainRGB = default(LPKFIPBase.IPRGB);

			nRet = m_pImgChain.GetGainRGB(ref GainRGB);

			if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
			{
				((Control)m_numUpDownGainRed).Enabled = false;
				((Control)m_numUpDownGainGreen).Enabled = false;
				((Control)m_numUpDownGainBlue).Enabled = false;
			}	
			else
			{
				((NumericUpDown)m_numUpDownGainRed).Value = (decimal)GainRGB.red;

				((NumericUpDown)m_numUpDownGainGreen).Value = (decimal)GainRGB.green;

				((NumericUpDown)m_numUpDownGainBlue).Value = (decimal)GainRGB.blue;
			}


			LPKFIPBase.TCalibData CalibData;


			// CalibrationData is read again before each field. The values are shown with
			// double.ToString(), which uses the current culture, so 0.5 may appear as "0.5" or
			// "0,5". After these reads, the lighting control is filled from the fLighting field of
			// the active parameter set, found by ActKey.
			CalibData = m_pImgCalib.CalibrationData;
			double dbValue;

			dbValue = CalibData.fAngle;
			m_textBoxCalibAngle.Text = dbValue.ToString();

			CalibData = m_pImgCalib.CalibrationData;
			dbValue = CalibData.fFactorX;
			m_textBoxCalibX.Text = dbValue.ToString();

			CalibData = m_pImgCalib.CalibrationData;
			dbValue = CalibData.fFactorY;
			m_textBoxCalibY.Text = dbValue.ToString();

			((NumericUpDown)m_numUpDownLighting).Value = new decimal(((TalteVio.ILPKFParamSet<LPKFIPBase.TImgChainParams>)m_pParamSets.get_ParamClass(m_pParamSets.ActKey)).ParamSet.fLighting);

			// The chain is queried through its plugin interface for optional interfaces. Because
			// GetInterface results are cast with as, an interface the chain does not provide comes
			// back as null.
			pImgChain = m_pImgChain as LPKFIPBase.IImagingPlugin;

			pDirectShowCamInfo = pImgChain.GetInterface(typeof(LPKFIPBase.IDirectShowCamInfo)) as LPKFIPBase.IDirectShowCamInfo;

			// The DirectShow camera selection button is enabled only when the chain provides
			// IDirectShowCamInfo.
			bool bIsDSCam = (pDirectShowCamInfo != null) ? true : false;

			buttonSelectDSCam.Enabled = bIsDSCam;

			pImgAcqMILHelper = pImgChain.GetInterface(typeof(LPKFIPBase.IImgAcqMILHelper)) as LPKFIPBase.IImgAcqMILHelper;

			// When the acquisition helper interface is present, the calibration text boxes are
			// disabled. This method never enables them again.
			if (pImgAcqMILHelper != null)
			{
				m_textBoxCalibAngle.Enabled = false;
				m_textBoxCalibX.Enabled = false;
				m_textBoxCalibY.Enabled = false;
			}

			// Set back to true only when the whole refresh completes. If any step above throws, it
			// stays false.
			m_bUpdateCamParams = true;
		}

		#region -------------------- Control functions without Interface methods --------------------

		/// <summary>
		/// An error is forwarded only when the chain is a GALDELIOImgChain. For any other chain it
		/// is silently dropped.
		/// </summary>
		private void					SendError(LPKFIPBase.IErrorContainer pErrCont)
		{
            global::GALDELIOImgChain pGALDELIOImgChain = null;

            // The as cast yields null for any other chain type, which is what makes the forwarding
            // conditional.
            pGALDELIOImgChain = m_pImgChain as global::GALDELIOImgChain;

            if (pGALDELIOImgChain != null)
                pGALDELIOImgChain.SendError(pErrCont);
		}

		#endregion

		#region -------------------- GUI Event Handler --------------------



		/// <summary>
		/// The index refers to the current combo items and must be below Items.Count; only negative
		/// values are caught here. The item's text is used as the key to activate. The full refresh
		/// afterwards rebuilds the combo and reselects the now active key.
		/// </summary>
		private void					SetCamParamSetComboBoxEntry(int nIndex)
		{
			if (nIndex < 0)
			{
				MessageBox.Show("Invalid parameter set index, cannot activate params!");
				return;
			}

			string	strKey = ((ComboBox)m_comboBoxParamSet).Items[nIndex].ToString();
			m_pParamSets.ActivateParams(strKey);
			this.UpdateCamControls();
		}

		#endregion


		/// <summary>
		/// Only stores the references and checks none of them. Both constructors call it before
		/// InitializeComponent.
		/// </summary>
		private void		_InitConstr(LPKFIPBase.IImgChain pImgChain, LPKFIPBase.IAnalogGrabberSettings pAnalogGrabberSettings,
				LPKFIPBase.IImgCalibration pImgCalib, TalteVio.IParamSetMapGeneric<LPKFIPBase.CImgChainParams> pParamSets)
		{
			m_pImgChain = pImgChain;
			m_pAnalogGrabberSettings = pAnalogGrabberSettings;
			m_pImgCalib = pImgCalib;
			m_pParamSets = pParamSets;
		}

		/// <summary>
		/// When the parent is not a Form, Owner is set to null and the dialog has no owner.
		/// </summary>
		public					GALDELIOCamCtrlDlg(
			object parent, LPKFIPBase.IImgChain pImgChain, LPKFIPBase.IAnalogGrabberSettings pAnalogGrabberSettings,
				LPKFIPBase.IImgCalibration pImgCalib, TalteVio.IParamSetMapGeneric<LPKFIPBase.CImgChainParams> pParamSets)
		{
			// The flag is set to true only after every step succeeds. If anything throws first,
			// the finally block disposes the form before the exception propagates.
			// base.Dispose(true) calls the base class implementation directly, bypassing any
			// override in this class.
			bool bSuccess = false;

			try
			{
				// The owner is assigned before the controls are built.
				Owner = parent as Form;

				_InitConstr(pImgChain, pAnalogGrabberSettings, pImgCalib, pParamSets);

				//
				// Required for designer support.
				//
				InitializeComponent();

				// In array order, as in the other constructor: the index is the MirrorAndRotate value.
				((ComboBox)m_comboBoxMirrorRotate).Items.AddRange(m_strMirrRot);

				bSuccess = true;
			}
			finally
			{
				if (bSuccess == false)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Same setup as the other constructor but without an owner; Owner keeps its default.
		/// </summary>
		public					GALDELIOCamCtrlDlg(
			LPKFIPBase.IImgChain pImgChain, LPKFIPBase.IAnalogGrabberSettings pAnalogGrabberSettings,
				LPKFIPBase.IImgCalibration pImgCalib, TalteVio.IParamSetMapGeneric<LPKFIPBase.CImgChainParams> pParamSets)
		{
			bool bSuccess = false;

			try
			{
				_InitConstr(pImgChain, pAnalogGrabberSettings, pImgCalib, pParamSets);

				//
				// Required for designer support.
				//
				InitializeComponent();

				// Copies the eight mirror/rotate strings by index, in array order. If m_strMirrRot
				// gains entries, this list must be extended by hand or the new ones will not
				// appear.
				object[] aMirrRotItems = new object[]
                        {
                            m_strMirrRot[0],
                            m_strMirrRot[1],
                            m_strMirrRot[2],
                            m_strMirrRot[3],
                            m_strMirrRot[4],
                            m_strMirrRot[5],
                            m_strMirrRot[6],
                            m_strMirrRot[7]};
                ((ComboBox)m_comboBoxMirrorRotate).Items.AddRange(aMirrRotItems);

				bSuccess = true;
			}
			finally
			{
				// Same cleanup on failure as in the other constructor.
				if (bSuccess == false)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents() {
			// Nothing is disposed when components is null.
			if (components != null) 
			{
				components.Dispose();
			}
		}
	}
}
