/*
 * Routes the camera control form's events to the camera and its settings: to the image chain, to
 * the analog grabber settings, to the parameter-set store and to the calibration object. Each
 * slider is paired with a number box. The slider's Scroll handler only updates the box, and the
 * box's ValueChanged handler both pushes the value and sets the slider. Camera writes happen only
 * while m_bUpdateCamParams is true, but slider and box syncing happens regardless of it. The
 * parameter-set handlers keep m_comboBoxParamSet in step with m_pParamSets, and the calibration
 * text boxes check their input before writing one field of the calibration data back.
 */
namespace IxtaNor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class GALDELIOCamCtrlDlg : GALDELIO.Core.UI.Common.CoreResources.Forms.CProBaseForm
    {
        /// <summary>
        /// Fills the static names table once for the type. OnLoad lists these names in array order,
        /// and the mirror/rotate handler sends the list index as the mode, so index 3 always refers
        /// to the fourth name here.
        /// </summary>
        static GALDELIOCamCtrlDlg()
        {
            m_strMirrRot = new string[] { "IT_ROTATE_0", "IT_MIRROR_VERTICAL", "IT_MIRROR_HORIZONTAL", "IT_ROTATE_90", "IT_ROTATE_180", "IT_ROTATE_270", "IT_ROTATE_90_MIRROR_VERTICAL", "IT_ROTATE_90_MIRROR_HORIZONTAL" };
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            // Clearing first means a second load shows the eight entries once rather than sixteen.
            this.m_comboBoxMirrorRotate.Items.Clear();
            this.m_comboBoxMirrorRotate.Items.AddRange(new object[] { m_strMirrRot[0], m_strMirrRot[1], m_strMirrRot[2], m_strMirrRot[3], m_strMirrRot[4], m_strMirrRot[5], m_strMirrRot[6], m_strMirrRot[7] });
            this.m_comboBoxMirrorRotate.Update();
        }

        /// <summary>
        /// Each Scroll handler only copies the slider into its number box. The box's ValueChanged
        /// handler then writes the camera and sets the slider back to the same value. That ends the
        /// round trip, because WinForms raises ValueChanged only when a value actually changes and
        /// programmatic changes don't raise Scroll.
        /// </summary>
        private void Gain_Scroll(object sender, EventArgs e)
        {
            this.m_numUpDownGain.Value = this.m_trackbarGain.Value;
        }

        private void Brightness_Scroll(object sender, EventArgs e)
        {
            this.m_numUpDownBrightness.Value = this.m_trackbarBrightness.Value;
        }

        private void Contrast_Scroll(object sender, EventArgs e)
        {
            this.m_numUpDownContrast.Value = this.m_trackBarContrast.Value;
        }

        private void Exposure_Scroll(object sender, EventArgs e)
        {
            this.m_numUpDownExposure.Value = this.m_trackBarExposure.Value;
        }

        private void WhiteBalance_Scroll(object sender, EventArgs e)
        {
            this.m_numUpDownWhiteBalance.Value = this.m_trackBarWhiteBalance.Value;
        }

        private void BacklighComp_Scroll(object sender, EventArgs e)
        {
            this.m_numUpDownBacklightComp.Value = this.m_trackBarBacklightComp.Value;
        }

        private void Sharpness_Scroll(object sender, EventArgs e)
        {
            this.m_numUpDownSharpness.Value = this.m_trackBarSharpness.Value;
        }

        private void GammaCorr_Scroll(object sender, EventArgs e)
        {
            this.m_numUpDownGammaCorr.Value = this.m_trackBarGammaCorr.Value;
        }

        /// <summary>
        /// Gain and brightness go to the analog grabber settings as ADGain and ADOffset, not to the
        /// image chain. They need a settings object as well as the update flag, and the slider is
        /// synced in every case.
        /// </summary>
        private void NumUpDownGain_ValueChanged(object sender, EventArgs e)
        {
            // decimal.ToInt32 truncates toward zero, so a box value of 12.7 is sent as 12.
            int nValue = decimal.ToInt32(this.m_numUpDownGain.Value);
            if ((this.m_bUpdateCamParams && (this.m_pAnalogGrabberSettings != null)))
            {
                this.m_pAnalogGrabberSettings.ADGain = nValue;
            }
            // The box's range has to lie inside the slider's Minimum..Maximum, since
            // TrackBar.Value throws ArgumentOutOfRangeException for any value outside it.
            this.m_trackbarGain.Value = nValue;
        }

        private void NumUpDownBrightness_ValueChanged(object sender, EventArgs e)
        {
            int nValue = decimal.ToInt32(this.m_numUpDownBrightness.Value);
            if ((this.m_bUpdateCamParams && (this.m_pAnalogGrabberSettings != null)))
            {
                this.m_pAnalogGrabberSettings.ADOffset = nValue;
            }
            this.m_trackbarBrightness.Value = nValue;
        }

        private void NumUpDownContrast_ValueChanged(object sender, EventArgs e)
        {
            int nValue = decimal.ToInt32(this.m_numUpDownContrast.Value);
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.SetContrast(nValue);
            }
            this.m_trackBarContrast.Value = nValue;
        }

        /// <summary>
        /// Exposure always sends its value together with the current state of the auto checkbox. A
        /// value change therefore reapplies the auto flag, and the checkbox handler sends the same
        /// pair.
        /// </summary>
        private void NumUpDownExposure_ValueChanged(object sender, EventArgs e)
        {
            bool bAuto;
            int nValue = decimal.ToInt32(this.m_numUpDownExposure.Value);
            if (this.m_bUpdateCamParams)
            {
                if (this.m_checkBoxExposureAuto.CheckState == CheckState.Checked)
                {
                    bAuto = true;
                }
                else
                {
                    bAuto = false;
                }
                this.m_pImgChain.SetExposure(nValue, bAuto);
            }
            this.m_trackBarExposure.Value = nValue;
        }

        private void NumUpDownWhiteBalance_ValueChanged(object sender, EventArgs e)
        {
            bool bAuto;
            int nValue = decimal.ToInt32(this.m_numUpDownWhiteBalance.Value);
            if (this.m_bUpdateCamParams)
            {
                if (this.m_checkBoxWhiteBalanceAuto.CheckState == CheckState.Checked)
                {
                    bAuto = true;
                }
                else
                {
                    bAuto = false;
                }
                this.m_pImgChain.SetWhiteBalance(nValue, bAuto);
            }
            this.m_trackBarWhiteBalance.Value = nValue;
        }

        /// <summary>
        /// Backlight compensation is always sent as a triple of value, auto and enabled. This
        /// handler and both backlight checkbox handlers build that triple from the current
        /// controls, so none of the three settings is sent alone.
        /// </summary>
        private void NumUpDownBacklightComp_ValueChanged(object sender, EventArgs e)
        {
            bool bAuto;
            bool bEnabled;
            int nValue = decimal.ToInt32(this.m_numUpDownBacklightComp.Value);
            if (this.m_bUpdateCamParams)
            {
                if (this.m_checkBoxBacklightCompEnabled.CheckState == CheckState.Checked)
                {
                    bEnabled = true;
                }
                else
                {
                    bEnabled = false;
                }
                if (this.m_checkBoxBacklightCompAuto.CheckState == CheckState.Checked)
                {
                    bAuto = true;
                }
                else
                {
                    bAuto = false;
                }
                this.m_pImgChain.SetBacklightCompOffset(nValue, bAuto, bEnabled);
            }
            this.m_trackBarBacklightComp.Value = nValue;
        }

        private void NumUpDownShaprness_ValueChanged(object sender, EventArgs e)
        {
            int nValue = decimal.ToInt32(this.m_numUpDownSharpness.Value);
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.SetSharpness(nValue);
            }
            this.m_trackBarSharpness.Value = nValue;
        }

        private void NumUpDownGammaCorr_ValueChanged(object sender, EventArgs e)
        {
            int nValue = decimal.ToInt32(this.m_numUpDownGammaCorr.Value);
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.SetGammaCorr(nValue);
            }
            this.m_trackBarGammaCorr.Value = nValue;
        }

        /// <summary>
        /// Toggling auto resends the box's current value with the new flag. The slider is left as
        /// it is because the value hasn't changed.
        /// </summary>
        private void CheckBoxExposureAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                bool bAuto;
                if (this.m_checkBoxExposureAuto.CheckState == CheckState.Checked)
                {
                    bAuto = true;
                }
                else
                {
                    bAuto = false;
                }
                this.m_pImgChain.SetExposure(decimal.ToInt32(this.m_numUpDownExposure.Value), bAuto);
            }
        }

        private void CheckBoxWhiteBalanceAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                bool bAuto;
                if (this.m_checkBoxWhiteBalanceAuto.CheckState == CheckState.Checked)
                {
                    bAuto = true;
                }
                else
                {
                    bAuto = false;
                }
                this.m_pImgChain.SetWhiteBalance(decimal.ToInt32(this.m_numUpDownWhiteBalance.Value), bAuto);
            }
        }

        private void CheckBoxBacklightCompAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                bool bAuto;
                bool bEnabled;
                if (this.m_checkBoxBacklightCompEnabled.CheckState == CheckState.Checked)
                {
                    bEnabled = true;
                }
                else
                {
                    bEnabled = false;
                }
                if (this.m_checkBoxBacklightCompAuto.CheckState == CheckState.Checked)
                {
                    bAuto = true;
                }
                else
                {
                    bAuto = false;
                }
                this.m_pImgChain.SetBacklightCompOffset(decimal.ToInt32(this.m_numUpDownBacklightComp.Value), bAuto, bEnabled);
            }
        }

        /// <summary>
        /// Toggling enabled resends the whole triple in the same way as the auto checkbox does, so
        /// the value and auto flag go along with it.
        /// </summary>
        private void CheckBoxBacklightCompEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                bool bAuto;
                bool bEnabled;
                if (this.m_checkBoxBacklightCompEnabled.CheckState == CheckState.Checked)
                {
                    bEnabled = true;
                }
                else
                {
                    bEnabled = false;
                }
                if (this.m_checkBoxBacklightCompAuto.CheckState == CheckState.Checked)
                {
                    bAuto = true;
                }
                else
                {
                    bAuto = false;
                }
                this.m_pImgChain.SetBacklightCompOffset(decimal.ToInt32(this.m_numUpDownBacklightComp.Value), bAuto, bEnabled);
            }
        }

        /// <summary>
        /// The camera may not accept the requested rate. After setting it, the handler reads back
        /// the actual rate and shows that in the box if the two differ by more than 0.1.
        /// </summary>
        private void NumUpDownFramerate_ValueChanged(object sender, EventArgs e)
        {
            // Module1.cv is a shared flag, and while it is true this handler does nothing. The
            // write-back below sets it around its own change of the box, so the corrected value is
            // not sent to the camera a second time.
            if ((this.m_bUpdateCamParams && !Module1.cv))
            {
                double fActFps;
                double fFps = decimal.ToDouble(this.m_numUpDownFramerate.Value);
                this.m_pImgChain.SetFps(fFps);
                // For example, asking for 30 when GetFps reports 29.95 differs by 0.05, and the
                // box keeps 30. A reported 25 differs by 5, so the box is changed to 25.
                fActFps = -1;
                this.m_pImgChain.GetFps(ref fActFps);
                if (Math.Abs(fActFps - fFps) > 0.1)
                {
                    Module1.cv = true;
                    this.m_numUpDownFramerate.Value = new decimal(fActFps);
                    Module1.cv = false;
                }
            }
        }

        /// <summary>
        /// Aperture, lighting and digital gain have no slider partner. They forward their value
        /// only while the update flag is set.
        /// </summary>
        private void NumUpDownAperture_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.SetAperture(decimal.ToDouble(this.m_numUpDownAperture.Value));
            }
        }

        private void NumUpDownLighting_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                // Lighting is not set on the chain directly but passed on as a request through
                // raise_SetLightingRequest.
                this.m_pImgChain.raise_SetLightingRequest(decimal.ToDouble(this.m_numUpDownLighting.Value));
            }
        }

        private void NumUpDownDigitalGain_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.SetDigitalGain(decimal.ToInt32(this.m_numUpDownDigitalGain.Value));
            }
        }

        /// <summary>
        /// The red, green and blue boxes are always sent together as one IPRGB. Changing any single
        /// channel resends all three current values, which is why the three ValueChanged handlers
        /// below all call this one method.
        /// </summary>
        private void SetRGBGain()
        {
            if (this.m_bUpdateCamParams)
            {
                LPKFIPBase.IPRGB oGain;
                oGain = new LPKFIPBase.IPRGB();
                oGain.red = decimal.ToInt32(this.m_numUpDownGainRed.Value);
                oGain.green = decimal.ToInt32(this.m_numUpDownGainGreen.Value);
                oGain.blue = decimal.ToInt32(this.m_numUpDownGainBlue.Value);
                this.m_pImgChain.SetGainRGB(oGain);
            }
        }

        private void NumUpDownGainRed_ValueChanged(object sender, EventArgs e)
        {
            this.SetRGBGain();
        }

        private void NumUpDownGainGreen_ValueChanged(object sender, EventArgs e)
        {
            this.SetRGBGain();
        }

        private void NumUpDownGainBlue_ValueChanged(object sender, EventArgs e)
        {
            this.SetRGBGain();
        }

        /// <summary>
        /// Each ROI handler reads the camera's current ROI, replaces only its own component with
        /// the box value and writes the four values back. The other three therefore come from the
        /// camera, not from the other ROI boxes.
        /// </summary>
        private void NumUpDownROIOffsX_ValueChanged(object sender, EventArgs e)
        {
            int nOffsX = 0;
            int nOffsY = 0;
            int nSizeX = 0;
            int nSizeY = 0;
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.GetROI(ref nOffsX, ref nOffsY, ref nSizeX, ref nSizeY);
                this.m_pImgChain.SetROI(decimal.ToInt32(this.m_numUpDownROIOffsX.Value), nOffsY, nSizeX, nSizeY);
            }
        }

        private void NumUpDownROIOffsY_ValueChanged(object sender, EventArgs e)
        {
            int nSizeX = 0;
            int nOffsX = 0;
            int nOffsY = 0;
            int nSizeY = 0;
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.GetROI(ref nOffsX, ref nOffsY, ref nSizeX, ref nSizeY);
                this.m_pImgChain.SetROI(nOffsX, decimal.ToInt32(this.m_numUpDownROIOffsY.Value), nSizeX, nSizeY);
            }
        }

        private void NumUpDownROISizeX_ValueChanged(object sender, EventArgs e)
        {
            int nSizeX = 0;
            int nOffsX = 0;
            int nOffsY = 0;
            int nSizeY = 0;
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.GetROI(ref nOffsX, ref nOffsY, ref nSizeX, ref nSizeY);
                this.m_pImgChain.SetROI(nOffsX, nOffsY, decimal.ToInt32(this.m_numUpDownROISizeX.Value), nSizeY);
            }
        }

        private void NumUpDownROISizeY_ValueChanged(object sender, EventArgs e)
        {
            int nSizeY = 0;
            int nOffsX = 0;
            int nOffsY = 0;
            int nSizeX = 0;
            if (this.m_bUpdateCamParams)
            {
                this.m_pImgChain.GetROI(ref nOffsX, ref nOffsY, ref nSizeX, ref nSizeY);
                this.m_pImgChain.SetROI(nOffsX, nOffsY, nSizeX, decimal.ToInt32(this.m_numUpDownROISizeY.Value));
            }
        }

        /// <summary>
        /// The combo box index is sent as the acquisition mode number, and SetAcqMode runs between
        /// LockAccess and ReleaseAccess on the image chain.
        /// </summary>
        private void ComboBoxAcqMode_SelChangedCommited(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                int selectedIndex = this.m_comboBoxAcqMode.SelectedIndex;
                this.m_pImgChain.LockAccess();
                this.m_pImgChain.SetAcqMode(selectedIndex);
                this.m_pImgChain.ReleaseAccess();
            }
        }

        private void ComboBoxMirrorRotate_SelChangedCommited(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                // The selected index maps to m_strMirrRot. For example, index 4 is the entry named
                // IT_ROTATE_180, as listed in OnLoad.
                this.m_pImgChain.MirrorAndRotate = this.m_comboBoxMirrorRotate.SelectedIndex;
            }
        }

        private void ComboBoxParamSets_SelChangedCommited(object sender, EventArgs e)
        {
            // Picking a set in the combo box applies it through SetCamParamSetComboBoxEntry, which
            // is also called after a set is added or loaded.
            this.SetCamParamSetComboBoxEntry(this.m_comboBoxParamSet.SelectedIndex);
        }

        /// <summary>
        /// Creates a new named parameter set. It tries first to copy the active set's parameters,
        /// then falls back to defaults, and lists and selects the name only if one of the two
        /// additions succeeded.
        /// </summary>
        private void ButtonAddParamSet_Click(object sender, EventArgs e)
        {
            string param_set_name = null;
            int nRet;
            LPKFIPBase.CImgChainParams act_img_chain_params = null;
            NewCamParamSetDlg dlg = null;
            dlg = new NewCamParamSetDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                param_set_name = dlg.m_textBoxParamSetName.Text;
                nRet = -1;
                act_img_chain_params = null;
                // Copying needs a non-empty ActKey and a parameter object stored under it.
                // Otherwise nRet keeps its starting -1 and only the default path below runs.
                if (!string.IsNullOrEmpty(this.m_pParamSets.ActKey))
                {
                    act_img_chain_params = this.m_pParamSets.get_ParamClass(this.m_pParamSets.ActKey);
                    if (act_img_chain_params != null)
                    {
                        nRet = this.m_pParamSets.AddParamSet(param_set_name, act_img_chain_params);
                    }
                }
                if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
                {
                    nRet = this.m_pParamSets.AddDefaultParamSet(param_set_name);
                }
                // If neither the copy nor the default addition returns CAMCTRL_NOERR, the message
                // treats the name as already taken.
                if (nRet == LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
                {
                    this.m_comboBoxParamSet.Items.Add(param_set_name);
                    // Selecting by name rather than by the Add return value looks the entry up by
                    // its text, and that index is what the set is applied with.
                    this.m_comboBoxParamSet.SelectedIndex = this.m_comboBoxParamSet.FindStringExact(param_set_name);
                    this.SetCamParamSetComboBoxEntry(this.m_comboBoxParamSet.SelectedIndex);
                }
                else
                {
                    MessageBox.Show("Camera parameter set is already existing!");
                }
            }
        }

        /// <summary>
        /// The name typed in the dialog is used as the key to load. On success the name is listed
        /// if needed, then selected and applied.
        /// </summary>
        private void ButtonLoadParamSet_Click(object sender, EventArgs e)
        {
            int item;
            string key = null;
            NewCamParamSetDlg dlg = null;
            dlg = new NewCamParamSetDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                key = dlg.m_textBoxParamSetName.Text;
                item = this.m_pParamSets.LoadParams(key);
                if (item != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
                {
                    MessageBox.Show("Loading camera parameter set failed!");
                }
                else
                {
                    item = this.m_comboBoxParamSet.FindStringExact(key);
                    // A name is added to the list only if it is not already there, so reloading a
                    // listed set does not list it twice.
                    if (item < 0)
                    {
                        this.m_comboBoxParamSet.Items.Add(key);
                    }
                    this.m_comboBoxParamSet.SelectedIndex = this.m_comboBoxParamSet.FindStringExact(key);
                    this.SetCamParamSetComboBoxEntry(this.m_comboBoxParamSet.SelectedIndex);
                }
            }
        }

        private void ButtonSaveParamSet_Click(object sender, EventArgs e)
        {
            // Saves under the name currently shown in the combo box, using its ToString text as
            // the key.
            this.m_pParamSets.SaveParams(this.m_comboBoxParamSet.SelectedItem.ToString());
        }

        private void ButtonSaveAllParamSets_Click(object sender, EventArgs e)
        {
            this.m_pParamSets.SaveAllParams();
        }

        /// <summary>
        /// Rebuilds everything from storage. It clears the combo box and drops all sets held in
        /// memory before InitializeParamSets reads them back, so nothing from before survives the
        /// reload.
        /// </summary>
        private void ButtonLoadAllParamSets_Click(object sender, EventArgs e)
        {
            string param_set_name = null;
            this.m_comboBoxParamSet.Items.Clear();
            this.m_comboBoxParamSet.Update();
            this.m_pParamSets.RemoveAllParams();
            int deserialized_ps_count = 0;
            param_set_name = this.m_pParamSets.InitializeParamSets(ref deserialized_ps_count);
            // Success requires a count of zero or more and a non-null name from
            // InitializeParamSets. Only then is UpdateCamControls called; otherwise the user gets
            // a failure message.
            if ((deserialized_ps_count >= 0) && (param_set_name != null))
            {
                this.UpdateCamControls();
            }
            else
            {
                MessageBox.Show("Reloading parameter sets failed!");
            }
        }

        private void TextBoxCalibAngle_TextChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                double result = 0f;
                LPKFIPBase.TCalibData calibrationData;
                if (double.TryParse(this.m_textBoxCalibAngle.Text, out result))
                {
                    // The current calibration data is read, one field is changed and the data is
                    // handed back through SetCalibrationData, so the other fields keep their
                    // current values.
                    calibrationData = this.m_pImgCalib.CalibrationData;
                    calibrationData.fAngle = result;
                    this.m_pImgCalib.SetCalibrationData(calibrationData);
                }
                // an empty box or a lone sign is a number still being typed
                else if (this.m_textBoxCalibAngle.Text != "" && this.m_textBoxCalibAngle.Text != "-")
                {
                    // Setting Text raises TextChanged again. The formatted zero (0.00, with the
                    // culture's decimal mark) then parses and stores an angle of 0.
                    this.m_textBoxCalibAngle.Text = string.Format("{0:f}", 0);
                }
            }
        }

        /// <summary>
        /// The X scale factor must be at least 1E-09. Smaller numbers are raised to that floor and
        /// other text is reset to 1, and each rewrite of the box re-enters this handler and stores
        /// the rewritten value.
        /// </summary>
        private void TextBoxCalibFactorX_TextChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                double result = 0f;
                LPKFIPBase.TCalibData calibrationData;
                if (double.TryParse(this.m_textBoxCalibX.Text, out result))
                {
                    if (result >= 1E-09)
                    {
                        calibrationData = this.m_pImgCalib.CalibrationData;
                        calibrationData.fFactorX = result;
                        this.m_pImgCalib.SetCalibrationData(calibrationData);
                    }
                    else
                    {
                        // For example, typing 0 fails the check, and the box becomes 0.000000001.
                        // That text re-enters the handler, passes the check and is stored as the
                        // factor.
                        this.m_textBoxCalibX.Text = string.Format("{0}", (decimal) 1.0E-09);
                    }
                }
                else if (this.m_textBoxCalibX.Text != "")
                {
                    this.m_textBoxCalibX.Text = string.Format("{0:f}", (decimal) 1.0);
                }
            }
        }

        /// <summary>
        /// Follows the same rules as the X factor, with the 1E-09 floor and the reset to 1, applied
        /// to fFactorY.
        /// </summary>
        private void TextBoxCalibFactorY_TextChanged(object sender, EventArgs e)
        {
            if (this.m_bUpdateCamParams)
            {
                double result = 0f;
                LPKFIPBase.TCalibData calibrationData;
                if (double.TryParse(this.m_textBoxCalibY.Text, out result))
                {
                    if (result >= 1E-09)
                    {
                        calibrationData = this.m_pImgCalib.CalibrationData;
                        calibrationData.fFactorY = result;
                        this.m_pImgCalib.SetCalibrationData(calibrationData);
                    }
                    else
                    {
                        this.m_textBoxCalibY.Text = string.Format("{0}", (decimal) 1.0E-09);
                    }
                }
                else if (this.m_textBoxCalibY.Text != "")
                {
                    this.m_textBoxCalibY.Text = string.Format("{0:f}", (decimal) 1.0);
                }
            }
        }

        /// <summary>
        /// The calibration input boxes react to nothing on change; their values are read only when
        /// the Calibrate button is clicked.
        /// </summary>
        private void numUpDownCalibDistX_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numUpDownCalibDistY_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numUpDownCalibCountX_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numUpDownCalibCountY_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numUpDownAngleOffset_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gathers the grid spacing, mark counts and angle offset from the five boxes. It runs a
        /// calibration with them and the image chain, reports any error code, and refreshes the
        /// controls in both cases.
        /// </summary>
        private void m_btnCalibrate_Click(object sender, EventArgs e)
        {
            int nRet;
            BACalibInputData tCalibInput = new BACalibInputData();
            // tCalibData starts as the current calibration and is passed by ref, so Calibrate
            // receives the existing values and can return its result in the same variable.
            LPKFIPBase.TCalibData tCalibData = this.m_pImgCalib.CalibrationData;

            tCalibInput.fGridDistX = decimal.ToDouble(this.numUpDownCalibDistX.Value);
            tCalibInput.fGridDistY = decimal.ToDouble(this.numUpDownCalibDistY.Value);
            tCalibInput.nMarkCountX = decimal.ToInt32(this.numUpDownCalibCountX.Value);
            tCalibInput.nMarkCountY = decimal.ToInt32(this.numUpDownCalibCountY.Value);
            tCalibInput.fAngleOffset = decimal.ToDouble(this.numUpDownAngleOffset.Value);

            nRet = this.m_pImgCalib.Calibrate(ref tCalibData, new GALDELIOCalibInputParameter(this.m_pImgChain, tCalibInput));
            if (nRet != LPKFIPBase.IImgChainErrors.CAMCTRL_NOERR)
            {
                // A non-zero result is turned into an error container, with the code's description
                // at LEVEL_ERROR and the current time, and passed to SendError.
                this.SendError(new LPKFIPBase.CErrorContainer(new LPKFIPBase.CError(
                    LPKFIPBase.IImgChainErrors.get_Description(nRet), LPKFIPBase.IError.ELevel.LEVEL_ERROR, nRet,
                    "GALDELIOCamCtrlDlg", DateTime.Now, 0, ".\\GALDELIOCamCtrlDlg.cs")));
            }
            this.UpdateCamControls();
        }

        /// <summary>
        /// Asks the image chain, viewed as an imaging plugin, for its DirectShow camera interface.
        /// The selection dialog opens, owned by this form, only when the plugin returns that
        /// interface; otherwise the click does nothing.
        /// </summary>
        private void SelectDSCam__()
        {
            LPKFIPBase.IDirectShowCamInfo info;
            LPKFIPBase.IImagingPlugin grabberPlugin;
            info = null;
            grabberPlugin = null;
            grabberPlugin = this.m_pImgChain as LPKFIPBase.IImagingPlugin;
            info = grabberPlugin.GetInterface(typeof(LPKFIPBase.IDirectShowCamInfo)) as LPKFIPBase.IDirectShowCamInfo;
            if (info != null)
            {
                info.OpenCamSelectDlg(this);
            }
        }

        private void buttonSelectDSCam_Click(object sender, EventArgs e)
        {
            this.SelectDSCam__();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Hide keeps the form and its control values alive, so showing it again does not
            // rebuild it.
            base.Hide();
        }

        /// <summary>
        /// DisposeComponents runs only on explicit disposal. The finally block makes sure the base
        /// form is still disposed if DisposeComponents throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
