using GALDELIO.Core.UI.Common.CoreResources;
using GALDELIO.Core.UI.Common.CoreResources.Controls;
using GALDELIO.Core.UI.Common.CoreResources.Forms;

namespace IxtaNor
{
    public partial class GALDELIOCamCtrlDlg : CProBaseForm
    {
        private void InitializeComponent()
        {
            this.m_groupBoxCamControl = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox();
            this.m_numUpDownDigitalGain = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownGainGreen = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.labelDigitalGain = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelMirrorRotate = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.m_numUpDownGainBlue = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_comboBoxMirrorRotate = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProComboBox();
            this.m_numUpDownGainRed = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownGammaCorr = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownSharpness = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownBacklightComp = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownWhiteBalance = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownExposure = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownContrast = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownBrightness = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownGain = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_checkBoxBacklightCompEnabled = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProCheckBox();
            this.m_checkBoxBacklightCompAuto = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProCheckBox();
            this.m_checkBoxWhiteBalanceAuto = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProCheckBox();
            this.m_checkBoxExposureAuto = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProCheckBox();
            this.labelRGBGain = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelGammaCorr = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelSharpness = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelBacklightComp = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelWhiteBalance = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelExposure = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelContrast = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelBrightness = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelGain = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.m_trackbarBrightness = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar();
            this.m_trackBarContrast = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar();
            this.m_trackBarExposure = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar();
            this.m_trackBarGammaCorr = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar();
            this.m_trackBarSharpness = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar();
            this.m_trackBarWhiteBalance = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar();
            this.m_trackBarBacklightComp = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar();
            this.m_trackbarGain = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProTrackBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonClose = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxDSCamSelection = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox();
            this.buttonSelectDSCam = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton();
            this.m_groupBoxOperationMode = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox();
            this.m_numUpDownFramerate = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.labelFramerate = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelAcqMode = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.m_comboBoxAcqMode = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProComboBox();
            this.m_groupBoxExternalControl = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox();
            this.m_numUpDownLighting = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.labelLighting = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.m_numUpDownAperture = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.labelAperture = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.m_groupBoxROI = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox();
            this.m_numUpDownROISizeY = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownROISizeX = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownROIOffsY = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_numUpDownROIOffsX = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.labelROISizeX = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelROIOffsX = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelROIOffsY = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelROISizeY = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.m_groupBoxCalibration = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox();
            this.groupBox1 = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox();
            this.label5 = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.numUpDownAngleOffset = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.label4 = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.label3 = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.label2 = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.label1 = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.numUpDownCalibDistY = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.numUpDownCalibDistX = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.numUpDownCalibCountY = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.numUpDownCalibCountX = new GALDELIO.Core.UI.Common.CoreResources.Controls.NumericUpDownFlexibleDecimal();
            this.m_btnCalibrate = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton();
            this.m_textBoxCalibX = new System.Windows.Forms.TextBox();
            this.m_textBoxCalibAngle = new System.Windows.Forms.TextBox();
            this.labelCalibAngle = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.m_textBoxCalibY = new System.Windows.Forms.TextBox();
            this.labelCalibY = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.labelCalibX = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProLabel();
            this.m_groupBoxParamSets = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProGroupBox();
            this.m_btnAddParamSet = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton();
            this.m_btnLoadAllParamSets = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton();
            this.m_btnSaveAllParamSets = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton();
            this.m_btnLoadParamSet = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton();
            this.m_btnSaveParamSet = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProButton();
            this.m_comboBoxParamSet = new GALDELIO.Core.UI.Common.CoreResources.Controls.CProComboBox();
            this.myBaseMainPanel.SuspendLayout();
            this.m_groupBoxCamControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownDigitalGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGainGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGainBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGainRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGammaCorr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownSharpness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownBacklightComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownWhiteBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackbarBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarGammaCorr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarSharpness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarWhiteBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarBacklightComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackbarGain)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxDSCamSelection.SuspendLayout();
            this.m_groupBoxOperationMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownFramerate)).BeginInit();
            this.m_groupBoxExternalControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownLighting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownAperture)).BeginInit();
            this.m_groupBoxROI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownROISizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownROISizeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownROIOffsY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownROIOffsX)).BeginInit();
            this.m_groupBoxCalibration.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownAngleOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCalibDistY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCalibDistX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCalibCountY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCalibCountX)).BeginInit();
            this.m_groupBoxParamSets.SuspendLayout();
            this.SuspendLayout();
            // 
            // myBaseMainPanel
            // 
            this.myBaseMainPanel.Controls.Add(this.tableLayoutPanel1);
            this.myBaseMainPanel.Size = new System.Drawing.Size(1103, 660);
            // 
            // m_groupBoxCamControl
            // 
            this.m_groupBoxCamControl.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCamControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownDigitalGain);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownGainGreen);
            this.m_groupBoxCamControl.Controls.Add(this.labelDigitalGain);
            this.m_groupBoxCamControl.Controls.Add(this.labelMirrorRotate);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownGainBlue);
            this.m_groupBoxCamControl.Controls.Add(this.m_comboBoxMirrorRotate);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownGainRed);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownGammaCorr);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownSharpness);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownBacklightComp);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownWhiteBalance);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownExposure);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownContrast);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownBrightness);
            this.m_groupBoxCamControl.Controls.Add(this.m_numUpDownGain);
            this.m_groupBoxCamControl.Controls.Add(this.m_checkBoxBacklightCompEnabled);
            this.m_groupBoxCamControl.Controls.Add(this.m_checkBoxBacklightCompAuto);
            this.m_groupBoxCamControl.Controls.Add(this.m_checkBoxWhiteBalanceAuto);
            this.m_groupBoxCamControl.Controls.Add(this.m_checkBoxExposureAuto);
            this.m_groupBoxCamControl.Controls.Add(this.labelRGBGain);
            this.m_groupBoxCamControl.Controls.Add(this.labelGammaCorr);
            this.m_groupBoxCamControl.Controls.Add(this.labelSharpness);
            this.m_groupBoxCamControl.Controls.Add(this.labelBacklightComp);
            this.m_groupBoxCamControl.Controls.Add(this.labelWhiteBalance);
            this.m_groupBoxCamControl.Controls.Add(this.labelExposure);
            this.m_groupBoxCamControl.Controls.Add(this.labelContrast);
            this.m_groupBoxCamControl.Controls.Add(this.labelBrightness);
            this.m_groupBoxCamControl.Controls.Add(this.labelGain);
            this.m_groupBoxCamControl.Controls.Add(this.m_trackbarBrightness);
            this.m_groupBoxCamControl.Controls.Add(this.m_trackBarContrast);
            this.m_groupBoxCamControl.Controls.Add(this.m_trackBarExposure);
            this.m_groupBoxCamControl.Controls.Add(this.m_trackBarGammaCorr);
            this.m_groupBoxCamControl.Controls.Add(this.m_trackBarSharpness);
            this.m_groupBoxCamControl.Controls.Add(this.m_trackBarWhiteBalance);
            this.m_groupBoxCamControl.Controls.Add(this.m_trackBarBacklightComp);
            this.m_groupBoxCamControl.Controls.Add(this.m_trackbarGain);
            this.m_groupBoxCamControl.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_groupBoxCamControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxCamControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_groupBoxCamControl.ForeColor = System.Drawing.Color.Black;
            this.m_groupBoxCamControl.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxCamControl.IsLocalizable = true;
            this.m_groupBoxCamControl.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxCamControl.Name = "m_groupBoxCamControl";
            this.tableLayoutPanel1.SetRowSpan(this.m_groupBoxCamControl, 3);
            this.m_groupBoxCamControl.Size = new System.Drawing.Size(564, 585);
            this.m_groupBoxCamControl.TabIndex = 0;
            this.m_groupBoxCamControl.TabStop = false;
            this.m_groupBoxCamControl.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            // 
            // m_numUpDownDigitalGain
            // 
            this.m_numUpDownDigitalGain.BackColor = System.Drawing.Color.White;
            this.m_numUpDownDigitalGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownDigitalGain.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownDigitalGain.Location = new System.Drawing.Point(338, 527);
            this.m_numUpDownDigitalGain.Name = "m_numUpDownDigitalGain";
            this.m_numUpDownDigitalGain.Size = new System.Drawing.Size(186, 23);
            this.m_numUpDownDigitalGain.TabIndex = 3;
            this.m_numUpDownDigitalGain.Visible = false;
            this.m_numUpDownDigitalGain.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownDigitalGain.ValueChanged += new System.EventHandler(this.NumUpDownDigitalGain_ValueChanged);
            // 
            // m_numUpDownGainGreen
            // 
            this.m_numUpDownGainGreen.BackColor = System.Drawing.Color.White;
            this.m_numUpDownGainGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownGainGreen.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownGainGreen.Location = new System.Drawing.Point(402, 453);
            this.m_numUpDownGainGreen.Name = "m_numUpDownGainGreen";
            this.m_numUpDownGainGreen.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownGainGreen.TabIndex = 30;
            this.m_numUpDownGainGreen.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownGainGreen.ValueChanged += new System.EventHandler(this.NumUpDownGainGreen_ValueChanged);
            // 
            // labelDigitalGain
            // 
            this.labelDigitalGain.BackColor = System.Drawing.Color.Transparent;
            this.labelDigitalGain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelDigitalGain.ForeColor = System.Drawing.Color.Black;
            this.labelDigitalGain.IsLocalizable = true;
            this.labelDigitalGain.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelDigitalGain.Location = new System.Drawing.Point(8, 531);
            this.labelDigitalGain.LocKey = "LBL_DIGITALGAIN";
            this.labelDigitalGain.Name = "labelDigitalGain";
            this.labelDigitalGain.Size = new System.Drawing.Size(313, 23);
            this.labelDigitalGain.TabIndex = 2;
            this.labelDigitalGain.Text = "LBL_DIGITALGAIN";
            this.labelDigitalGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDigitalGain.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelDigitalGain.UseScrollBar = false;
            this.labelDigitalGain.Visible = false;
            this.labelDigitalGain.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelMirrorRotate
            // 
            this.labelMirrorRotate.BackColor = System.Drawing.Color.Transparent;
            this.labelMirrorRotate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelMirrorRotate.ForeColor = System.Drawing.Color.Black;
            this.labelMirrorRotate.IsLocalizable = true;
            this.labelMirrorRotate.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelMirrorRotate.Location = new System.Drawing.Point(8, 498);
            this.labelMirrorRotate.LocKey = "LBL_MIRRORROTATE";
            this.labelMirrorRotate.Name = "labelMirrorRotate";
            this.labelMirrorRotate.Size = new System.Drawing.Size(313, 23);
            this.labelMirrorRotate.TabIndex = 0;
            this.labelMirrorRotate.Text = "LBL_MIRRORROTATE";
            this.labelMirrorRotate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMirrorRotate.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelMirrorRotate.UseScrollBar = false;
            this.labelMirrorRotate.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // m_numUpDownGainBlue
            // 
            this.m_numUpDownGainBlue.BackColor = System.Drawing.Color.White;
            this.m_numUpDownGainBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownGainBlue.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownGainBlue.Location = new System.Drawing.Point(466, 453);
            this.m_numUpDownGainBlue.Name = "m_numUpDownGainBlue";
            this.m_numUpDownGainBlue.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownGainBlue.TabIndex = 31;
            this.m_numUpDownGainBlue.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownGainBlue.ValueChanged += new System.EventHandler(this.NumUpDownGainBlue_ValueChanged);
            // 
            // m_comboBoxMirrorRotate
            // 
            this.m_comboBoxMirrorRotate.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMirrorRotate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxMirrorRotate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxMirrorRotate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_comboBoxMirrorRotate.FormattingEnabled = true;
            this.m_comboBoxMirrorRotate.Location = new System.Drawing.Point(338, 494);
            this.m_comboBoxMirrorRotate.Name = "m_comboBoxMirrorRotate";
            this.m_comboBoxMirrorRotate.Size = new System.Drawing.Size(186, 21);
            this.m_comboBoxMirrorRotate.TabIndex = 1;
            this.m_comboBoxMirrorRotate.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro_OfficeCombo;
            this.m_comboBoxMirrorRotate.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxMirrorRotate_SelChangedCommited);
            // 
            // m_numUpDownGainRed
            // 
            this.m_numUpDownGainRed.BackColor = System.Drawing.Color.White;
            this.m_numUpDownGainRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownGainRed.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownGainRed.Location = new System.Drawing.Point(338, 453);
            this.m_numUpDownGainRed.Name = "m_numUpDownGainRed";
            this.m_numUpDownGainRed.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownGainRed.TabIndex = 29;
            this.m_numUpDownGainRed.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownGainRed.ValueChanged += new System.EventHandler(this.NumUpDownGainRed_ValueChanged);
            // 
            // m_numUpDownGammaCorr
            // 
            this.m_numUpDownGammaCorr.BackColor = System.Drawing.Color.White;
            this.m_numUpDownGammaCorr.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownGammaCorr.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownGammaCorr.Location = new System.Drawing.Point(402, 413);
            this.m_numUpDownGammaCorr.Name = "m_numUpDownGammaCorr";
            this.m_numUpDownGammaCorr.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownGammaCorr.TabIndex = 27;
            this.m_numUpDownGammaCorr.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownGammaCorr.ValueChanged += new System.EventHandler(this.NumUpDownGammaCorr_ValueChanged);
            // 
            // m_numUpDownSharpness
            // 
            this.m_numUpDownSharpness.BackColor = System.Drawing.Color.White;
            this.m_numUpDownSharpness.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownSharpness.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownSharpness.Location = new System.Drawing.Point(402, 358);
            this.m_numUpDownSharpness.Name = "m_numUpDownSharpness";
            this.m_numUpDownSharpness.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownSharpness.TabIndex = 24;
            this.m_numUpDownSharpness.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownSharpness.ValueChanged += new System.EventHandler(this.NumUpDownShaprness_ValueChanged);
            // 
            // m_numUpDownBacklightComp
            // 
            this.m_numUpDownBacklightComp.BackColor = System.Drawing.Color.White;
            this.m_numUpDownBacklightComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownBacklightComp.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownBacklightComp.Location = new System.Drawing.Point(402, 303);
            this.m_numUpDownBacklightComp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.m_numUpDownBacklightComp.Name = "m_numUpDownBacklightComp";
            this.m_numUpDownBacklightComp.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownBacklightComp.TabIndex = 19;
            this.m_numUpDownBacklightComp.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownBacklightComp.ValueChanged += new System.EventHandler(this.NumUpDownBacklightComp_ValueChanged);
            // 
            // m_numUpDownWhiteBalance
            // 
            this.m_numUpDownWhiteBalance.BackColor = System.Drawing.Color.White;
            this.m_numUpDownWhiteBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownWhiteBalance.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownWhiteBalance.Location = new System.Drawing.Point(402, 248);
            this.m_numUpDownWhiteBalance.Name = "m_numUpDownWhiteBalance";
            this.m_numUpDownWhiteBalance.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownWhiteBalance.TabIndex = 15;
            this.m_numUpDownWhiteBalance.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownWhiteBalance.ValueChanged += new System.EventHandler(this.NumUpDownWhiteBalance_ValueChanged);
            // 
            // m_numUpDownExposure
            // 
            this.m_numUpDownExposure.BackColor = System.Drawing.Color.White;
            this.m_numUpDownExposure.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownExposure.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownExposure.Location = new System.Drawing.Point(402, 193);
            this.m_numUpDownExposure.Name = "m_numUpDownExposure";
            this.m_numUpDownExposure.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownExposure.TabIndex = 11;
            this.m_numUpDownExposure.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownExposure.ValueChanged += new System.EventHandler(this.NumUpDownExposure_ValueChanged);
            // 
            // m_numUpDownContrast
            // 
            this.m_numUpDownContrast.BackColor = System.Drawing.Color.White;
            this.m_numUpDownContrast.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownContrast.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownContrast.Location = new System.Drawing.Point(402, 138);
            this.m_numUpDownContrast.Name = "m_numUpDownContrast";
            this.m_numUpDownContrast.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownContrast.TabIndex = 8;
            this.m_numUpDownContrast.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownContrast.ValueChanged += new System.EventHandler(this.NumUpDownContrast_ValueChanged);
            // 
            // m_numUpDownBrightness
            // 
            this.m_numUpDownBrightness.BackColor = System.Drawing.Color.White;
            this.m_numUpDownBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownBrightness.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownBrightness.Location = new System.Drawing.Point(402, 83);
            this.m_numUpDownBrightness.Name = "m_numUpDownBrightness";
            this.m_numUpDownBrightness.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownBrightness.TabIndex = 5;
            this.m_numUpDownBrightness.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownBrightness.ValueChanged += new System.EventHandler(this.NumUpDownBrightness_ValueChanged);
            // 
            // m_numUpDownGain
            // 
            this.m_numUpDownGain.BackColor = System.Drawing.Color.White;
            this.m_numUpDownGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownGain.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownGain.Location = new System.Drawing.Point(402, 28);
            this.m_numUpDownGain.Name = "m_numUpDownGain";
            this.m_numUpDownGain.Size = new System.Drawing.Size(58, 23);
            this.m_numUpDownGain.TabIndex = 2;
            this.m_numUpDownGain.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownGain.ValueChanged += new System.EventHandler(this.NumUpDownGain_ValueChanged);
            // 
            // m_checkBoxBacklightCompEnabled
            // 
            this.m_checkBoxBacklightCompEnabled.AutoSize = true;
            this.m_checkBoxBacklightCompEnabled.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBacklightCompEnabled.ButtonCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_checkBoxBacklightCompEnabled.ButtonContourColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_checkBoxBacklightCompEnabled.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_checkBoxBacklightCompEnabled.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_checkBoxBacklightCompEnabled.ForeColor = System.Drawing.Color.Black;
            this.m_checkBoxBacklightCompEnabled.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_checkBoxBacklightCompEnabled.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_checkBoxBacklightCompEnabled.Location = new System.Drawing.Point(463, 321);
            this.m_checkBoxBacklightCompEnabled.LocKey = "CH_BACKLIGHTCOMP_ENABLED";
            this.m_checkBoxBacklightCompEnabled.Name = "m_checkBoxBacklightCompEnabled";
            this.m_checkBoxBacklightCompEnabled.Size = new System.Drawing.Size(201, 19);
            this.m_checkBoxBacklightCompEnabled.TabIndex = 21;
            this.m_checkBoxBacklightCompEnabled.Text = "CH_BACKLIGHTCOMP_ENABLED";
            this.m_checkBoxBacklightCompEnabled.UseVisualStyleBackColor = false;
            this.m_checkBoxBacklightCompEnabled.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_checkBoxBacklightCompEnabled.CheckedChanged += new System.EventHandler(this.CheckBoxBacklightCompEnabled_CheckedChanged);
            // 
            // m_checkBoxBacklightCompAuto
            // 
            this.m_checkBoxBacklightCompAuto.AutoSize = true;
            this.m_checkBoxBacklightCompAuto.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBacklightCompAuto.ButtonCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_checkBoxBacklightCompAuto.ButtonContourColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_checkBoxBacklightCompAuto.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_checkBoxBacklightCompAuto.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_checkBoxBacklightCompAuto.ForeColor = System.Drawing.Color.Black;
            this.m_checkBoxBacklightCompAuto.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_checkBoxBacklightCompAuto.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_checkBoxBacklightCompAuto.Location = new System.Drawing.Point(463, 295);
            this.m_checkBoxBacklightCompAuto.LocKey = "CH_AUTO";
            this.m_checkBoxBacklightCompAuto.Name = "m_checkBoxBacklightCompAuto";
            this.m_checkBoxBacklightCompAuto.Size = new System.Drawing.Size(80, 19);
            this.m_checkBoxBacklightCompAuto.TabIndex = 20;
            this.m_checkBoxBacklightCompAuto.Text = "CH_AUTO";
            this.m_checkBoxBacklightCompAuto.UseVisualStyleBackColor = false;
            this.m_checkBoxBacklightCompAuto.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_checkBoxBacklightCompAuto.CheckedChanged += new System.EventHandler(this.CheckBoxBacklightCompAuto_CheckedChanged);
            // 
            // m_checkBoxWhiteBalanceAuto
            // 
            this.m_checkBoxWhiteBalanceAuto.AutoSize = true;
            this.m_checkBoxWhiteBalanceAuto.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxWhiteBalanceAuto.ButtonCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_checkBoxWhiteBalanceAuto.ButtonContourColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_checkBoxWhiteBalanceAuto.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_checkBoxWhiteBalanceAuto.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_checkBoxWhiteBalanceAuto.ForeColor = System.Drawing.Color.Black;
            this.m_checkBoxWhiteBalanceAuto.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_checkBoxWhiteBalanceAuto.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_checkBoxWhiteBalanceAuto.Location = new System.Drawing.Point(463, 251);
            this.m_checkBoxWhiteBalanceAuto.LocKey = "CH_AUTO";
            this.m_checkBoxWhiteBalanceAuto.Name = "m_checkBoxWhiteBalanceAuto";
            this.m_checkBoxWhiteBalanceAuto.Size = new System.Drawing.Size(80, 19);
            this.m_checkBoxWhiteBalanceAuto.TabIndex = 16;
            this.m_checkBoxWhiteBalanceAuto.Text = "CH_AUTO";
            this.m_checkBoxWhiteBalanceAuto.UseVisualStyleBackColor = false;
            this.m_checkBoxWhiteBalanceAuto.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_checkBoxWhiteBalanceAuto.CheckedChanged += new System.EventHandler(this.CheckBoxWhiteBalanceAuto_CheckedChanged);
            // 
            // m_checkBoxExposureAuto
            // 
            this.m_checkBoxExposureAuto.AutoSize = true;
            this.m_checkBoxExposureAuto.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxExposureAuto.ButtonCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_checkBoxExposureAuto.ButtonContourColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_checkBoxExposureAuto.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_checkBoxExposureAuto.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_checkBoxExposureAuto.ForeColor = System.Drawing.Color.Black;
            this.m_checkBoxExposureAuto.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_checkBoxExposureAuto.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_checkBoxExposureAuto.Location = new System.Drawing.Point(463, 196);
            this.m_checkBoxExposureAuto.LocKey = "CH_AUTO";
            this.m_checkBoxExposureAuto.Name = "m_checkBoxExposureAuto";
            this.m_checkBoxExposureAuto.Size = new System.Drawing.Size(80, 19);
            this.m_checkBoxExposureAuto.TabIndex = 12;
            this.m_checkBoxExposureAuto.Text = "CH_AUTO";
            this.m_checkBoxExposureAuto.UseVisualStyleBackColor = false;
            this.m_checkBoxExposureAuto.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_checkBoxExposureAuto.CheckedChanged += new System.EventHandler(this.CheckBoxExposureAuto_CheckedChanged);
            // 
            // labelRGBGain
            // 
            this.labelRGBGain.BackColor = System.Drawing.Color.Transparent;
            this.labelRGBGain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelRGBGain.ForeColor = System.Drawing.Color.Black;
            this.labelRGBGain.IsLocalizable = true;
            this.labelRGBGain.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelRGBGain.Location = new System.Drawing.Point(8, 457);
            this.labelRGBGain.LocKey = "LBL_RGBGAIN";
            this.labelRGBGain.Name = "labelRGBGain";
            this.labelRGBGain.Size = new System.Drawing.Size(310, 23);
            this.labelRGBGain.TabIndex = 28;
            this.labelRGBGain.Text = "LBL_RGBGAIN";
            this.labelRGBGain.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelRGBGain.UseScrollBar = false;
            this.labelRGBGain.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelGammaCorr
            // 
            this.labelGammaCorr.BackColor = System.Drawing.Color.Transparent;
            this.labelGammaCorr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelGammaCorr.ForeColor = System.Drawing.Color.Black;
            this.labelGammaCorr.IsLocalizable = true;
            this.labelGammaCorr.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelGammaCorr.Location = new System.Drawing.Point(8, 413);
            this.labelGammaCorr.LocKey = "LBL_GAMMACORR";
            this.labelGammaCorr.Name = "labelGammaCorr";
            this.labelGammaCorr.Size = new System.Drawing.Size(165, 23);
            this.labelGammaCorr.TabIndex = 25;
            this.labelGammaCorr.Text = "LBL_GAMMACORR";
            this.labelGammaCorr.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelGammaCorr.UseScrollBar = false;
            this.labelGammaCorr.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelSharpness
            // 
            this.labelSharpness.BackColor = System.Drawing.Color.Transparent;
            this.labelSharpness.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelSharpness.ForeColor = System.Drawing.Color.Black;
            this.labelSharpness.IsLocalizable = true;
            this.labelSharpness.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelSharpness.Location = new System.Drawing.Point(8, 358);
            this.labelSharpness.LocKey = "LBL_SHARPNESS";
            this.labelSharpness.Name = "labelSharpness";
            this.labelSharpness.Size = new System.Drawing.Size(165, 23);
            this.labelSharpness.TabIndex = 22;
            this.labelSharpness.Text = "LBL_SHARPNESS";
            this.labelSharpness.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelSharpness.UseScrollBar = false;
            this.labelSharpness.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelBacklightComp
            // 
            this.labelBacklightComp.BackColor = System.Drawing.Color.Transparent;
            this.labelBacklightComp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelBacklightComp.ForeColor = System.Drawing.Color.Black;
            this.labelBacklightComp.IsLocalizable = true;
            this.labelBacklightComp.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelBacklightComp.Location = new System.Drawing.Point(8, 303);
            this.labelBacklightComp.LocKey = "LBL_BACKLIGHTCOMP";
            this.labelBacklightComp.Name = "labelBacklightComp";
            this.labelBacklightComp.Size = new System.Drawing.Size(165, 23);
            this.labelBacklightComp.TabIndex = 17;
            this.labelBacklightComp.Text = "LBL_BACKLIGHTCOMP";
            this.labelBacklightComp.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelBacklightComp.UseScrollBar = false;
            this.labelBacklightComp.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelWhiteBalance
            // 
            this.labelWhiteBalance.BackColor = System.Drawing.Color.Transparent;
            this.labelWhiteBalance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelWhiteBalance.ForeColor = System.Drawing.Color.Black;
            this.labelWhiteBalance.IsLocalizable = true;
            this.labelWhiteBalance.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelWhiteBalance.Location = new System.Drawing.Point(8, 248);
            this.labelWhiteBalance.LocKey = "LBL_WHITEBALANCE";
            this.labelWhiteBalance.Name = "labelWhiteBalance";
            this.labelWhiteBalance.Size = new System.Drawing.Size(165, 23);
            this.labelWhiteBalance.TabIndex = 13;
            this.labelWhiteBalance.Text = "LBL_WHITEBALANCE";
            this.labelWhiteBalance.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelWhiteBalance.UseScrollBar = false;
            this.labelWhiteBalance.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelExposure
            // 
            this.labelExposure.BackColor = System.Drawing.Color.Transparent;
            this.labelExposure.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelExposure.ForeColor = System.Drawing.Color.Black;
            this.labelExposure.IsLocalizable = true;
            this.labelExposure.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelExposure.Location = new System.Drawing.Point(8, 193);
            this.labelExposure.LocKey = "LBL_EXPOSURE";
            this.labelExposure.Name = "labelExposure";
            this.labelExposure.Size = new System.Drawing.Size(167, 23);
            this.labelExposure.TabIndex = 9;
            this.labelExposure.Text = "LBL_EXPOSURE";
            this.labelExposure.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelExposure.UseScrollBar = false;
            this.labelExposure.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelContrast
            // 
            this.labelContrast.BackColor = System.Drawing.Color.Transparent;
            this.labelContrast.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelContrast.ForeColor = System.Drawing.Color.Black;
            this.labelContrast.IsLocalizable = true;
            this.labelContrast.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelContrast.Location = new System.Drawing.Point(8, 138);
            this.labelContrast.LocKey = "LBL_CONTRAST";
            this.labelContrast.Name = "labelContrast";
            this.labelContrast.Size = new System.Drawing.Size(165, 23);
            this.labelContrast.TabIndex = 6;
            this.labelContrast.Text = "LBL_CONTRAST";
            this.labelContrast.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelContrast.UseScrollBar = false;
            this.labelContrast.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelBrightness
            // 
            this.labelBrightness.BackColor = System.Drawing.Color.Transparent;
            this.labelBrightness.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelBrightness.ForeColor = System.Drawing.Color.Black;
            this.labelBrightness.IsLocalizable = true;
            this.labelBrightness.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelBrightness.Location = new System.Drawing.Point(8, 83);
            this.labelBrightness.LocKey = "LBL_BRIGHTNESS";
            this.labelBrightness.Name = "labelBrightness";
            this.labelBrightness.Size = new System.Drawing.Size(165, 23);
            this.labelBrightness.TabIndex = 3;
            this.labelBrightness.Text = "LBL_BRIGHTNESS";
            this.labelBrightness.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelBrightness.UseScrollBar = false;
            this.labelBrightness.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelGain
            // 
            this.labelGain.BackColor = System.Drawing.Color.Transparent;
            this.labelGain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelGain.ForeColor = System.Drawing.Color.Black;
            this.labelGain.IsLocalizable = true;
            this.labelGain.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelGain.Location = new System.Drawing.Point(8, 28);
            this.labelGain.LocKey = "LBL_GAINMASTER";
            this.labelGain.Name = "labelGain";
            this.labelGain.Size = new System.Drawing.Size(165, 23);
            this.labelGain.TabIndex = 0;
            this.labelGain.Text = "LBL_GAINMASTER";
            this.labelGain.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelGain.UseScrollBar = false;
            this.labelGain.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // m_trackbarBrightness
            // 
            this.m_trackbarBrightness.AutoSize = false;
            this.m_trackbarBrightness.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_trackbarBrightness.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_trackbarBrightness.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_trackbarBrightness.GradientTopColor = System.Drawing.Color.White;
            this.m_trackbarBrightness.LargeChange = 10;
            this.m_trackbarBrightness.Location = new System.Drawing.Point(179, 83);
            this.m_trackbarBrightness.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_trackbarBrightness.MarkerGradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_trackbarBrightness.MarkerGradientTopColor = System.Drawing.Color.White;
            this.m_trackbarBrightness.Maximum = 100;
            this.m_trackbarBrightness.Name = "m_trackbarBrightness";
            this.m_trackbarBrightness.Size = new System.Drawing.Size(217, 42);
            this.m_trackbarBrightness.TabIndex = 4;
            this.m_trackbarBrightness.TickFrequency = 10;
            this.m_trackbarBrightness.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_trackbarBrightness.Scroll += new System.EventHandler(this.Brightness_Scroll);
            // 
            // m_trackBarContrast
            // 
            this.m_trackBarContrast.AutoSize = false;
            this.m_trackBarContrast.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_trackBarContrast.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_trackBarContrast.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_trackBarContrast.GradientTopColor = System.Drawing.Color.White;
            this.m_trackBarContrast.LargeChange = 10;
            this.m_trackBarContrast.Location = new System.Drawing.Point(179, 138);
            this.m_trackBarContrast.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_trackBarContrast.MarkerGradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_trackBarContrast.MarkerGradientTopColor = System.Drawing.Color.White;
            this.m_trackBarContrast.Maximum = 100;
            this.m_trackBarContrast.Name = "m_trackBarContrast";
            this.m_trackBarContrast.Size = new System.Drawing.Size(217, 42);
            this.m_trackBarContrast.TabIndex = 7;
            this.m_trackBarContrast.TickFrequency = 10;
            this.m_trackBarContrast.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_trackBarContrast.Scroll += new System.EventHandler(this.Contrast_Scroll);
            // 
            // m_trackBarExposure
            // 
            this.m_trackBarExposure.AutoSize = false;
            this.m_trackBarExposure.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_trackBarExposure.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_trackBarExposure.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_trackBarExposure.GradientTopColor = System.Drawing.Color.White;
            this.m_trackBarExposure.LargeChange = 10;
            this.m_trackBarExposure.Location = new System.Drawing.Point(179, 193);
            this.m_trackBarExposure.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_trackBarExposure.MarkerGradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_trackBarExposure.MarkerGradientTopColor = System.Drawing.Color.White;
            this.m_trackBarExposure.Maximum = 100;
            this.m_trackBarExposure.Name = "m_trackBarExposure";
            this.m_trackBarExposure.Size = new System.Drawing.Size(217, 42);
            this.m_trackBarExposure.TabIndex = 10;
            this.m_trackBarExposure.TickFrequency = 10;
            this.m_trackBarExposure.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_trackBarExposure.Scroll += new System.EventHandler(this.Exposure_Scroll);
            // 
            // m_trackBarGammaCorr
            // 
            this.m_trackBarGammaCorr.AutoSize = false;
            this.m_trackBarGammaCorr.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_trackBarGammaCorr.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_trackBarGammaCorr.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_trackBarGammaCorr.GradientTopColor = System.Drawing.Color.White;
            this.m_trackBarGammaCorr.LargeChange = 10;
            this.m_trackBarGammaCorr.Location = new System.Drawing.Point(179, 413);
            this.m_trackBarGammaCorr.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_trackBarGammaCorr.MarkerGradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_trackBarGammaCorr.MarkerGradientTopColor = System.Drawing.Color.White;
            this.m_trackBarGammaCorr.Maximum = 100;
            this.m_trackBarGammaCorr.Name = "m_trackBarGammaCorr";
            this.m_trackBarGammaCorr.Size = new System.Drawing.Size(217, 42);
            this.m_trackBarGammaCorr.TabIndex = 26;
            this.m_trackBarGammaCorr.TickFrequency = 10;
            this.m_trackBarGammaCorr.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_trackBarGammaCorr.Scroll += new System.EventHandler(this.GammaCorr_Scroll);
            // 
            // m_trackBarSharpness
            // 
            this.m_trackBarSharpness.AutoSize = false;
            this.m_trackBarSharpness.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_trackBarSharpness.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_trackBarSharpness.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_trackBarSharpness.GradientTopColor = System.Drawing.Color.White;
            this.m_trackBarSharpness.LargeChange = 10;
            this.m_trackBarSharpness.Location = new System.Drawing.Point(179, 358);
            this.m_trackBarSharpness.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_trackBarSharpness.MarkerGradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_trackBarSharpness.MarkerGradientTopColor = System.Drawing.Color.White;
            this.m_trackBarSharpness.Maximum = 100;
            this.m_trackBarSharpness.Name = "m_trackBarSharpness";
            this.m_trackBarSharpness.Size = new System.Drawing.Size(217, 42);
            this.m_trackBarSharpness.TabIndex = 23;
            this.m_trackBarSharpness.TickFrequency = 10;
            this.m_trackBarSharpness.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_trackBarSharpness.Scroll += new System.EventHandler(this.Sharpness_Scroll);
            // 
            // m_trackBarWhiteBalance
            // 
            this.m_trackBarWhiteBalance.AutoSize = false;
            this.m_trackBarWhiteBalance.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_trackBarWhiteBalance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_trackBarWhiteBalance.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_trackBarWhiteBalance.GradientTopColor = System.Drawing.Color.White;
            this.m_trackBarWhiteBalance.LargeChange = 10;
            this.m_trackBarWhiteBalance.Location = new System.Drawing.Point(179, 248);
            this.m_trackBarWhiteBalance.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_trackBarWhiteBalance.MarkerGradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_trackBarWhiteBalance.MarkerGradientTopColor = System.Drawing.Color.White;
            this.m_trackBarWhiteBalance.Maximum = 100;
            this.m_trackBarWhiteBalance.Name = "m_trackBarWhiteBalance";
            this.m_trackBarWhiteBalance.Size = new System.Drawing.Size(217, 42);
            this.m_trackBarWhiteBalance.TabIndex = 14;
            this.m_trackBarWhiteBalance.TickFrequency = 10;
            this.m_trackBarWhiteBalance.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_trackBarWhiteBalance.Scroll += new System.EventHandler(this.WhiteBalance_Scroll);
            // 
            // m_trackBarBacklightComp
            // 
            this.m_trackBarBacklightComp.AutoSize = false;
            this.m_trackBarBacklightComp.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_trackBarBacklightComp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_trackBarBacklightComp.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_trackBarBacklightComp.GradientTopColor = System.Drawing.Color.White;
            this.m_trackBarBacklightComp.LargeChange = 10;
            this.m_trackBarBacklightComp.Location = new System.Drawing.Point(179, 303);
            this.m_trackBarBacklightComp.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_trackBarBacklightComp.MarkerGradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_trackBarBacklightComp.MarkerGradientTopColor = System.Drawing.Color.White;
            this.m_trackBarBacklightComp.Maximum = 100;
            this.m_trackBarBacklightComp.Minimum = -1;
            this.m_trackBarBacklightComp.Name = "m_trackBarBacklightComp";
            this.m_trackBarBacklightComp.Size = new System.Drawing.Size(217, 42);
            this.m_trackBarBacklightComp.TabIndex = 18;
            this.m_trackBarBacklightComp.TickFrequency = 10;
            this.m_trackBarBacklightComp.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_trackBarBacklightComp.Scroll += new System.EventHandler(this.BacklighComp_Scroll);
            // 
            // m_trackbarGain
            // 
            this.m_trackbarGain.AutoSize = false;
            this.m_trackbarGain.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_trackbarGain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_trackbarGain.GradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_trackbarGain.GradientTopColor = System.Drawing.Color.White;
            this.m_trackbarGain.LargeChange = 10;
            this.m_trackbarGain.Location = new System.Drawing.Point(179, 28);
            this.m_trackbarGain.MarkerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.m_trackbarGain.MarkerGradientBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.m_trackbarGain.MarkerGradientTopColor = System.Drawing.Color.White;
            this.m_trackbarGain.Maximum = 100;
            this.m_trackbarGain.Name = "m_trackbarGain";
            this.m_trackbarGain.Size = new System.Drawing.Size(217, 42);
            this.m_trackbarGain.TabIndex = 1;
            this.m_trackbarGain.TickFrequency = 10;
            this.m_trackbarGain.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_trackbarGain.Scroll += new System.EventHandler(this.Gain_Scroll);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.buttonClose.FillColor = System.Drawing.Color.White;
            this.buttonClose.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(79)))), ((int)(((byte)(142)))));
            this.buttonClose.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(224)))));
            this.buttonClose.IsLocalizable = true;
            this.buttonClose.Location = new System.Drawing.Point(813, 594);
            this.buttonClose.LocKey = "BTN_CLOSE";
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.PrimaryButton = true;
            this.buttonClose.Size = new System.Drawing.Size(160, 28);
            this.buttonClose.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth160Pixel;
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "BTN_CLOSE";
            this.buttonClose.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 570F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.groupBoxDSCamSelection, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonClose, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_groupBoxCamControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_groupBoxOperationMode, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_groupBoxExternalControl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_groupBoxROI, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_groupBoxCalibration, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_groupBoxParamSets, 2, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 29);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1100, 631);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // groupBoxDSCamSelection
            // 
            this.groupBoxDSCamSelection.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDSCamSelection.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.groupBoxDSCamSelection.Controls.Add(this.buttonSelectDSCam);
            this.groupBoxDSCamSelection.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.groupBoxDSCamSelection.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBoxDSCamSelection.ForeColor = System.Drawing.Color.Black;
            this.groupBoxDSCamSelection.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.groupBoxDSCamSelection.IsLocalizable = true;
            this.groupBoxDSCamSelection.Location = new System.Drawing.Point(813, 116);
            this.groupBoxDSCamSelection.LocKey = "GR_DSCAMSELECTION";
            this.groupBoxDSCamSelection.Name = "groupBoxDSCamSelection";
            this.groupBoxDSCamSelection.Size = new System.Drawing.Size(277, 70);
            this.groupBoxDSCamSelection.TabIndex = 8;
            this.groupBoxDSCamSelection.TabStop = false;
            this.groupBoxDSCamSelection.Text = "GR_DSCAMSELECTION";
            this.groupBoxDSCamSelection.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            // 
            // buttonSelectDSCam
            // 
            this.buttonSelectDSCam.BackColor = System.Drawing.Color.Transparent;
            this.buttonSelectDSCam.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.buttonSelectDSCam.FillColor = System.Drawing.Color.White;
            this.buttonSelectDSCam.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.buttonSelectDSCam.ForeColor = System.Drawing.Color.Black;
            this.buttonSelectDSCam.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.buttonSelectDSCam.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.buttonSelectDSCam.IsLocalizable = true;
            this.buttonSelectDSCam.Location = new System.Drawing.Point(8, 28);
            this.buttonSelectDSCam.LocKey = "BTN_SELECT";
            this.buttonSelectDSCam.Name = "buttonSelectDSCam";
            this.buttonSelectDSCam.PrimaryButton = false;
            this.buttonSelectDSCam.Size = new System.Drawing.Size(160, 28);
            this.buttonSelectDSCam.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth160Pixel;
            this.buttonSelectDSCam.TabIndex = 6;
            this.buttonSelectDSCam.Text = "BTN_SELECT";
            this.buttonSelectDSCam.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.buttonSelectDSCam.UseVisualStyleBackColor = false;
            this.buttonSelectDSCam.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.buttonSelectDSCam.Click += new System.EventHandler(this.buttonSelectDSCam_Click);
            // 
            // m_groupBoxOperationMode
            // 
            this.m_groupBoxOperationMode.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOperationMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxOperationMode.Controls.Add(this.m_numUpDownFramerate);
            this.m_groupBoxOperationMode.Controls.Add(this.labelFramerate);
            this.m_groupBoxOperationMode.Controls.Add(this.labelAcqMode);
            this.m_groupBoxOperationMode.Controls.Add(this.m_comboBoxAcqMode);
            this.m_groupBoxOperationMode.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_groupBoxOperationMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxOperationMode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_groupBoxOperationMode.ForeColor = System.Drawing.Color.Black;
            this.m_groupBoxOperationMode.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxOperationMode.IsLocalizable = true;
            this.m_groupBoxOperationMode.Location = new System.Drawing.Point(573, 3);
            this.m_groupBoxOperationMode.LocKey = "";
            this.m_groupBoxOperationMode.Name = "m_groupBoxOperationMode";
            this.m_groupBoxOperationMode.Size = new System.Drawing.Size(234, 107);
            this.m_groupBoxOperationMode.TabIndex = 21;
            this.m_groupBoxOperationMode.TabStop = false;
            this.m_groupBoxOperationMode.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            // 
            // m_numUpDownFramerate
            // 
            this.m_numUpDownFramerate.BackColor = System.Drawing.Color.White;
            this.m_numUpDownFramerate.DecimalPlaces = 2;
            this.m_numUpDownFramerate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownFramerate.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownFramerate.Location = new System.Drawing.Point(131, 28);
            this.m_numUpDownFramerate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.m_numUpDownFramerate.Name = "m_numUpDownFramerate";
            this.m_numUpDownFramerate.Size = new System.Drawing.Size(84, 23);
            this.m_numUpDownFramerate.TabIndex = 2;
            this.m_numUpDownFramerate.Value = new decimal(new int[] {
            300,
            0,
            0,
            65536});
            this.m_numUpDownFramerate.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownFramerate.ValueChanged += new System.EventHandler(this.NumUpDownFramerate_ValueChanged);
            // 
            // labelFramerate
            // 
            this.labelFramerate.BackColor = System.Drawing.Color.Transparent;
            this.labelFramerate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelFramerate.ForeColor = System.Drawing.Color.Black;
            this.labelFramerate.IsLocalizable = true;
            this.labelFramerate.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelFramerate.Location = new System.Drawing.Point(8, 28);
            this.labelFramerate.LocKey = "LBL_FRAMERATE";
            this.labelFramerate.Name = "labelFramerate";
            this.labelFramerate.Size = new System.Drawing.Size(117, 23);
            this.labelFramerate.TabIndex = 0;
            this.labelFramerate.Text = "LBL_FRAMERATE";
            this.labelFramerate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFramerate.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelFramerate.UseScrollBar = false;
            this.labelFramerate.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelAcqMode
            // 
            this.labelAcqMode.BackColor = System.Drawing.Color.Transparent;
            this.labelAcqMode.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelAcqMode.ForeColor = System.Drawing.Color.Black;
            this.labelAcqMode.IsLocalizable = true;
            this.labelAcqMode.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelAcqMode.Location = new System.Drawing.Point(8, 63);
            this.labelAcqMode.LocKey = "LBL_ACQMODE";
            this.labelAcqMode.Name = "labelAcqMode";
            this.labelAcqMode.Size = new System.Drawing.Size(117, 23);
            this.labelAcqMode.TabIndex = 1;
            this.labelAcqMode.Text = "LBL_ACQMODE";
            this.labelAcqMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAcqMode.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelAcqMode.UseScrollBar = false;
            this.labelAcqMode.Visible = false;
            this.labelAcqMode.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // m_comboBoxAcqMode
            // 
            this.m_comboBoxAcqMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAcqMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxAcqMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxAcqMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_comboBoxAcqMode.FormattingEnabled = true;
            this.m_comboBoxAcqMode.Location = new System.Drawing.Point(132, 63);
            this.m_comboBoxAcqMode.Name = "m_comboBoxAcqMode";
            this.m_comboBoxAcqMode.Size = new System.Drawing.Size(83, 21);
            this.m_comboBoxAcqMode.TabIndex = 3;
            this.m_comboBoxAcqMode.Visible = false;
            this.m_comboBoxAcqMode.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro_OfficeCombo;
            this.m_comboBoxAcqMode.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxAcqMode_SelChangedCommited);
            // 
            // m_groupBoxExternalControl
            // 
            this.m_groupBoxExternalControl.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxExternalControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxExternalControl.Controls.Add(this.m_numUpDownLighting);
            this.m_groupBoxExternalControl.Controls.Add(this.labelLighting);
            this.m_groupBoxExternalControl.Controls.Add(this.m_numUpDownAperture);
            this.m_groupBoxExternalControl.Controls.Add(this.labelAperture);
            this.m_groupBoxExternalControl.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_groupBoxExternalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBoxExternalControl.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_groupBoxExternalControl.ForeColor = System.Drawing.Color.Black;
            this.m_groupBoxExternalControl.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxExternalControl.IsLocalizable = true;
            this.m_groupBoxExternalControl.Location = new System.Drawing.Point(573, 116);
            this.m_groupBoxExternalControl.LocKey = "GR_EXTERNALCONTROL";
            this.m_groupBoxExternalControl.Name = "m_groupBoxExternalControl";
            this.m_groupBoxExternalControl.Size = new System.Drawing.Size(234, 107);
            this.m_groupBoxExternalControl.TabIndex = 4;
            this.m_groupBoxExternalControl.TabStop = false;
            this.m_groupBoxExternalControl.Text = "GR_EXTERNALCONTROL";
            this.m_groupBoxExternalControl.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            // 
            // m_numUpDownLighting
            // 
            this.m_numUpDownLighting.BackColor = System.Drawing.Color.White;
            this.m_numUpDownLighting.DecimalPlaces = 2;
            this.m_numUpDownLighting.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownLighting.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownLighting.Location = new System.Drawing.Point(131, 28);
            this.m_numUpDownLighting.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.m_numUpDownLighting.Name = "m_numUpDownLighting";
            this.m_numUpDownLighting.Size = new System.Drawing.Size(84, 23);
            this.m_numUpDownLighting.TabIndex = 3;
            this.m_numUpDownLighting.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownLighting.ValueChanged += new System.EventHandler(this.NumUpDownLighting_ValueChanged);
            // 
            // labelLighting
            // 
            this.labelLighting.BackColor = System.Drawing.Color.Transparent;
            this.labelLighting.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelLighting.ForeColor = System.Drawing.Color.Black;
            this.labelLighting.IsLocalizable = true;
            this.labelLighting.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelLighting.Location = new System.Drawing.Point(8, 28);
            this.labelLighting.LocKey = "LBL_LIGHTING";
            this.labelLighting.Name = "labelLighting";
            this.labelLighting.Size = new System.Drawing.Size(117, 23);
            this.labelLighting.TabIndex = 2;
            this.labelLighting.Text = "LBL_LIGHTING";
            this.labelLighting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelLighting.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelLighting.UseScrollBar = false;
            this.labelLighting.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // m_numUpDownAperture
            // 
            this.m_numUpDownAperture.BackColor = System.Drawing.Color.White;
            this.m_numUpDownAperture.DecimalPlaces = 2;
            this.m_numUpDownAperture.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownAperture.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownAperture.Location = new System.Drawing.Point(131, 67);
            this.m_numUpDownAperture.Name = "m_numUpDownAperture";
            this.m_numUpDownAperture.Size = new System.Drawing.Size(84, 23);
            this.m_numUpDownAperture.TabIndex = 1;
            this.m_numUpDownAperture.Visible = false;
            this.m_numUpDownAperture.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownAperture.ValueChanged += new System.EventHandler(this.NumUpDownAperture_ValueChanged);
            // 
            // labelAperture
            // 
            this.labelAperture.BackColor = System.Drawing.Color.Transparent;
            this.labelAperture.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelAperture.ForeColor = System.Drawing.Color.Black;
            this.labelAperture.IsLocalizable = true;
            this.labelAperture.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelAperture.Location = new System.Drawing.Point(8, 67);
            this.labelAperture.LocKey = "LBL_APERTURE";
            this.labelAperture.Name = "labelAperture";
            this.labelAperture.Size = new System.Drawing.Size(117, 23);
            this.labelAperture.TabIndex = 0;
            this.labelAperture.Text = "LBL_APERTURE";
            this.labelAperture.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAperture.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelAperture.UseScrollBar = false;
            this.labelAperture.Visible = false;
            this.labelAperture.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // m_groupBoxROI
            // 
            this.m_groupBoxROI.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxROI.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxROI.Controls.Add(this.m_numUpDownROISizeY);
            this.m_groupBoxROI.Controls.Add(this.m_numUpDownROISizeX);
            this.m_groupBoxROI.Controls.Add(this.m_numUpDownROIOffsY);
            this.m_groupBoxROI.Controls.Add(this.m_numUpDownROIOffsX);
            this.m_groupBoxROI.Controls.Add(this.labelROISizeX);
            this.m_groupBoxROI.Controls.Add(this.labelROIOffsX);
            this.m_groupBoxROI.Controls.Add(this.labelROIOffsY);
            this.m_groupBoxROI.Controls.Add(this.labelROISizeY);
            this.m_groupBoxROI.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_groupBoxROI.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_groupBoxROI.ForeColor = System.Drawing.Color.Black;
            this.m_groupBoxROI.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxROI.IsLocalizable = true;
            this.m_groupBoxROI.Location = new System.Drawing.Point(813, 3);
            this.m_groupBoxROI.LocKey = "GR_ROI";
            this.m_groupBoxROI.Name = "m_groupBoxROI";
            this.m_groupBoxROI.Size = new System.Drawing.Size(282, 102);
            this.m_groupBoxROI.TabIndex = 2;
            this.m_groupBoxROI.TabStop = false;
            this.m_groupBoxROI.Text = "GR_ROI";
            this.m_groupBoxROI.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            // 
            // m_numUpDownROISizeY
            // 
            this.m_numUpDownROISizeY.BackColor = System.Drawing.Color.White;
            this.m_numUpDownROISizeY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownROISizeY.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownROISizeY.Location = new System.Drawing.Point(212, 50);
            this.m_numUpDownROISizeY.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.m_numUpDownROISizeY.Name = "m_numUpDownROISizeY";
            this.m_numUpDownROISizeY.Size = new System.Drawing.Size(61, 23);
            this.m_numUpDownROISizeY.TabIndex = 7;
            this.m_numUpDownROISizeY.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numUpDownROISizeY.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownROISizeY.ValueChanged += new System.EventHandler(this.NumUpDownROISizeY_ValueChanged);
            // 
            // m_numUpDownROISizeX
            // 
            this.m_numUpDownROISizeX.BackColor = System.Drawing.Color.White;
            this.m_numUpDownROISizeX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownROISizeX.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownROISizeX.Location = new System.Drawing.Point(144, 50);
            this.m_numUpDownROISizeX.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.m_numUpDownROISizeX.Name = "m_numUpDownROISizeX";
            this.m_numUpDownROISizeX.Size = new System.Drawing.Size(61, 23);
            this.m_numUpDownROISizeX.TabIndex = 5;
            this.m_numUpDownROISizeX.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numUpDownROISizeX.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownROISizeX.ValueChanged += new System.EventHandler(this.NumUpDownROISizeX_ValueChanged);
            // 
            // m_numUpDownROIOffsY
            // 
            this.m_numUpDownROIOffsY.BackColor = System.Drawing.Color.White;
            this.m_numUpDownROIOffsY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownROIOffsY.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownROIOffsY.Location = new System.Drawing.Point(76, 50);
            this.m_numUpDownROIOffsY.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.m_numUpDownROIOffsY.Name = "m_numUpDownROIOffsY";
            this.m_numUpDownROIOffsY.Size = new System.Drawing.Size(61, 23);
            this.m_numUpDownROIOffsY.TabIndex = 3;
            this.m_numUpDownROIOffsY.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numUpDownROIOffsY.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownROIOffsY.ValueChanged += new System.EventHandler(this.NumUpDownROIOffsY_ValueChanged);
            // 
            // m_numUpDownROIOffsX
            // 
            this.m_numUpDownROIOffsX.BackColor = System.Drawing.Color.White;
            this.m_numUpDownROIOffsX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.m_numUpDownROIOffsX.ForeColor = System.Drawing.Color.Black;
            this.m_numUpDownROIOffsX.Location = new System.Drawing.Point(8, 50);
            this.m_numUpDownROIOffsX.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.m_numUpDownROIOffsX.Name = "m_numUpDownROIOffsX";
            this.m_numUpDownROIOffsX.Size = new System.Drawing.Size(61, 23);
            this.m_numUpDownROIOffsX.TabIndex = 1;
            this.m_numUpDownROIOffsX.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numUpDownROIOffsX.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.m_numUpDownROIOffsX.ValueChanged += new System.EventHandler(this.NumUpDownROIOffsX_ValueChanged);
            // 
            // labelROISizeX
            // 
            this.labelROISizeX.BackColor = System.Drawing.Color.Transparent;
            this.labelROISizeX.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelROISizeX.ForeColor = System.Drawing.Color.Black;
            this.labelROISizeX.IsLocalizable = true;
            this.labelROISizeX.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelROISizeX.Location = new System.Drawing.Point(141, 25);
            this.labelROISizeX.LocKey = "LBL_SIZEX";
            this.labelROISizeX.Name = "labelROISizeX";
            this.labelROISizeX.Size = new System.Drawing.Size(49, 20);
            this.labelROISizeX.TabIndex = 4;
            this.labelROISizeX.Text = "LBL_SIZEX";
            this.labelROISizeX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelROISizeX.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelROISizeX.UseScrollBar = false;
            this.labelROISizeX.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelROIOffsX
            // 
            this.labelROIOffsX.BackColor = System.Drawing.Color.Transparent;
            this.labelROIOffsX.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelROIOffsX.ForeColor = System.Drawing.Color.Black;
            this.labelROIOffsX.IsLocalizable = true;
            this.labelROIOffsX.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelROIOffsX.Location = new System.Drawing.Point(6, 25);
            this.labelROIOffsX.LocKey = "LBL_OFFSX";
            this.labelROIOffsX.Name = "labelROIOffsX";
            this.labelROIOffsX.Size = new System.Drawing.Size(49, 20);
            this.labelROIOffsX.TabIndex = 0;
            this.labelROIOffsX.Text = "LBL_OFFSX";
            this.labelROIOffsX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelROIOffsX.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelROIOffsX.UseScrollBar = false;
            this.labelROIOffsX.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelROIOffsY
            // 
            this.labelROIOffsY.BackColor = System.Drawing.Color.Transparent;
            this.labelROIOffsY.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelROIOffsY.ForeColor = System.Drawing.Color.Black;
            this.labelROIOffsY.IsLocalizable = true;
            this.labelROIOffsY.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelROIOffsY.Location = new System.Drawing.Point(73, 25);
            this.labelROIOffsY.LocKey = "LBL_OFFSY";
            this.labelROIOffsY.Name = "labelROIOffsY";
            this.labelROIOffsY.Size = new System.Drawing.Size(49, 20);
            this.labelROIOffsY.TabIndex = 2;
            this.labelROIOffsY.Text = "LBL_OFFSY";
            this.labelROIOffsY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelROIOffsY.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelROIOffsY.UseScrollBar = false;
            this.labelROIOffsY.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelROISizeY
            // 
            this.labelROISizeY.BackColor = System.Drawing.Color.Transparent;
            this.labelROISizeY.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelROISizeY.ForeColor = System.Drawing.Color.Black;
            this.labelROISizeY.IsLocalizable = true;
            this.labelROISizeY.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelROISizeY.Location = new System.Drawing.Point(209, 25);
            this.labelROISizeY.LocKey = "LBL_SIZEY";
            this.labelROISizeY.Name = "labelROISizeY";
            this.labelROISizeY.Size = new System.Drawing.Size(49, 20);
            this.labelROISizeY.TabIndex = 6;
            this.labelROISizeY.Text = "LBL_SIZEY";
            this.labelROISizeY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelROISizeY.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelROISizeY.UseScrollBar = false;
            this.labelROISizeY.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // m_groupBoxCalibration
            // 
            this.m_groupBoxCalibration.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCalibration.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxCalibration.Controls.Add(this.groupBox1);
            this.m_groupBoxCalibration.Controls.Add(this.m_textBoxCalibX);
            this.m_groupBoxCalibration.Controls.Add(this.m_textBoxCalibAngle);
            this.m_groupBoxCalibration.Controls.Add(this.labelCalibAngle);
            this.m_groupBoxCalibration.Controls.Add(this.m_textBoxCalibY);
            this.m_groupBoxCalibration.Controls.Add(this.labelCalibY);
            this.m_groupBoxCalibration.Controls.Add(this.labelCalibX);
            this.m_groupBoxCalibration.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_groupBoxCalibration.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_groupBoxCalibration.ForeColor = System.Drawing.Color.Black;
            this.m_groupBoxCalibration.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxCalibration.IsLocalizable = true;
            this.m_groupBoxCalibration.Location = new System.Drawing.Point(573, 229);
            this.m_groupBoxCalibration.LocKey = "GR_CALIBRATION";
            this.m_groupBoxCalibration.Name = "m_groupBoxCalibration";
            this.m_groupBoxCalibration.Size = new System.Drawing.Size(230, 356);
            this.m_groupBoxCalibration.TabIndex = 26;
            this.m_groupBoxCalibration.TabStop = false;
            this.m_groupBoxCalibration.Text = "GR_CALIBRATION";
            this.m_groupBoxCalibration.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.numUpDownAngleOffset);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numUpDownCalibDistY);
            this.groupBox1.Controls.Add(this.numUpDownCalibDistX);
            this.groupBox1.Controls.Add(this.numUpDownCalibCountY);
            this.groupBox1.Controls.Add(this.numUpDownCalibCountX);
            this.groupBox1.Controls.Add(this.m_btnCalibrate);
            this.groupBox1.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.groupBox1.IsLocalizable = true;
            this.groupBox1.Location = new System.Drawing.Point(8, 78);
            this.groupBox1.LocKey = "GR_CALIBRATE";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 254);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GR_CALIBRATE";
            this.groupBox1.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.IsLocalizable = true;
            this.label5.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.label5.Location = new System.Drawing.Point(8, 169);
            this.label5.LocKey = "LBL_ANGLEOFFSET";
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 23);
            this.label5.TabIndex = 5;
            this.label5.Text = "LBL_ANGLEOFFSET";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.label5.UseScrollBar = false;
            this.label5.Visible = false;
            this.label5.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // numUpDownAngleOffset
            // 
            this.numUpDownAngleOffset.BackColor = System.Drawing.Color.White;
            this.numUpDownAngleOffset.DecimalPlaces = 2;
            this.numUpDownAngleOffset.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numUpDownAngleOffset.ForeColor = System.Drawing.Color.Black;
            this.numUpDownAngleOffset.Location = new System.Drawing.Point(136, 169);
            this.numUpDownAngleOffset.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numUpDownAngleOffset.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.numUpDownAngleOffset.Name = "numUpDownAngleOffset";
            this.numUpDownAngleOffset.Size = new System.Drawing.Size(58, 23);
            this.numUpDownAngleOffset.TabIndex = 6;
            this.numUpDownAngleOffset.Visible = false;
            this.numUpDownAngleOffset.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.numUpDownAngleOffset.ValueChanged += new System.EventHandler(this.numUpDownAngleOffset_ValueChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.IsLocalizable = true;
            this.label4.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.label4.Location = new System.Drawing.Point(8, 133);
            this.label4.LocKey = "LBL_YCOUNT";
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 23);
            this.label4.TabIndex = 9;
            this.label4.Text = "LBL_YCOUNT";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.label4.UseScrollBar = false;
            this.label4.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.IsLocalizable = true;
            this.label3.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.label3.Location = new System.Drawing.Point(8, 98);
            this.label3.LocKey = "LBL_XCOUNT";
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 23);
            this.label3.TabIndex = 7;
            this.label3.Text = "LBL_XCOUNT";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.label3.UseScrollBar = false;
            this.label3.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.IsLocalizable = true;
            this.label2.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.label2.Location = new System.Drawing.Point(8, 63);
            this.label2.LocKey = "LBL_YDISTANCE";
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "LBL_YDISTANCE";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.label2.UseScrollBar = false;
            this.label2.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.IsLocalizable = true;
            this.label1.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.label1.Location = new System.Drawing.Point(8, 28);
            this.label1.LocKey = "LBL_XDISTANCE";
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "LBL_XDISTANCE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.label1.UseScrollBar = false;
            this.label1.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // numUpDownCalibDistY
            // 
            this.numUpDownCalibDistY.BackColor = System.Drawing.Color.White;
            this.numUpDownCalibDistY.DecimalPlaces = 2;
            this.numUpDownCalibDistY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numUpDownCalibDistY.ForeColor = System.Drawing.Color.Black;
            this.numUpDownCalibDistY.Location = new System.Drawing.Point(136, 63);
            this.numUpDownCalibDistY.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numUpDownCalibDistY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUpDownCalibDistY.Name = "numUpDownCalibDistY";
            this.numUpDownCalibDistY.Size = new System.Drawing.Size(58, 23);
            this.numUpDownCalibDistY.TabIndex = 4;
            this.numUpDownCalibDistY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownCalibDistY.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.numUpDownCalibDistY.ValueChanged += new System.EventHandler(this.numUpDownCalibDistY_ValueChanged);
            // 
            // numUpDownCalibDistX
            // 
            this.numUpDownCalibDistX.BackColor = System.Drawing.Color.White;
            this.numUpDownCalibDistX.DecimalPlaces = 2;
            this.numUpDownCalibDistX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numUpDownCalibDistX.ForeColor = System.Drawing.Color.Black;
            this.numUpDownCalibDistX.Location = new System.Drawing.Point(136, 28);
            this.numUpDownCalibDistX.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numUpDownCalibDistX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numUpDownCalibDistX.Name = "numUpDownCalibDistX";
            this.numUpDownCalibDistX.Size = new System.Drawing.Size(58, 23);
            this.numUpDownCalibDistX.TabIndex = 2;
            this.numUpDownCalibDistX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownCalibDistX.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.numUpDownCalibDistX.ValueChanged += new System.EventHandler(this.numUpDownCalibDistX_ValueChanged);
            // 
            // numUpDownCalibCountY
            // 
            this.numUpDownCalibCountY.BackColor = System.Drawing.Color.White;
            this.numUpDownCalibCountY.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numUpDownCalibCountY.ForeColor = System.Drawing.Color.Black;
            this.numUpDownCalibCountY.Location = new System.Drawing.Point(136, 133);
            this.numUpDownCalibCountY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUpDownCalibCountY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownCalibCountY.Name = "numUpDownCalibCountY";
            this.numUpDownCalibCountY.Size = new System.Drawing.Size(57, 23);
            this.numUpDownCalibCountY.TabIndex = 10;
            this.numUpDownCalibCountY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownCalibCountY.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.numUpDownCalibCountY.ValueChanged += new System.EventHandler(this.numUpDownCalibCountY_ValueChanged);
            // 
            // numUpDownCalibCountX
            // 
            this.numUpDownCalibCountX.BackColor = System.Drawing.Color.White;
            this.numUpDownCalibCountX.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numUpDownCalibCountX.ForeColor = System.Drawing.Color.Black;
            this.numUpDownCalibCountX.Location = new System.Drawing.Point(136, 98);
            this.numUpDownCalibCountX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUpDownCalibCountX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownCalibCountX.Name = "numUpDownCalibCountX";
            this.numUpDownCalibCountX.Size = new System.Drawing.Size(57, 23);
            this.numUpDownCalibCountX.TabIndex = 8;
            this.numUpDownCalibCountX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownCalibCountX.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            this.numUpDownCalibCountX.ValueChanged += new System.EventHandler(this.numUpDownCalibCountX_ValueChanged);
            // 
            // m_btnCalibrate
            // 
            this.m_btnCalibrate.AutoSize = true;
            this.m_btnCalibrate.BackColor = System.Drawing.Color.Transparent;
            this.m_btnCalibrate.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_btnCalibrate.FillColor = System.Drawing.Color.White;
            this.m_btnCalibrate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_btnCalibrate.ForeColor = System.Drawing.Color.Black;
            this.m_btnCalibrate.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_btnCalibrate.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_btnCalibrate.IsLocalizable = true;
            this.m_btnCalibrate.Location = new System.Drawing.Point(11, 198);
            this.m_btnCalibrate.LocKey = "BTN_CALIBRATE";
            this.m_btnCalibrate.Name = "m_btnCalibrate";
            this.m_btnCalibrate.PrimaryButton = false;
            this.m_btnCalibrate.Size = new System.Drawing.Size(160, 27);
            this.m_btnCalibrate.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth160Pixel;
            this.m_btnCalibrate.TabIndex = 0;
            this.m_btnCalibrate.Text = "BTN_CALIBRATE";
            this.m_btnCalibrate.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.m_btnCalibrate.UseVisualStyleBackColor = false;
            this.m_btnCalibrate.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_btnCalibrate.Click += new System.EventHandler(this.m_btnCalibrate_Click);
            // 
            // m_textBoxCalibX
            // 
            this.m_textBoxCalibX.Location = new System.Drawing.Point(8, 46);
            this.m_textBoxCalibX.Name = "m_textBoxCalibX";
            this.m_textBoxCalibX.Size = new System.Drawing.Size(56, 23);
            this.m_textBoxCalibX.TabIndex = 1;
            this.m_textBoxCalibX.TextChanged += new System.EventHandler(this.TextBoxCalibFactorX_TextChanged);
            // 
            // m_textBoxCalibAngle
            // 
            this.m_textBoxCalibAngle.Location = new System.Drawing.Point(144, 46);
            this.m_textBoxCalibAngle.Name = "m_textBoxCalibAngle";
            this.m_textBoxCalibAngle.Size = new System.Drawing.Size(56, 23);
            this.m_textBoxCalibAngle.TabIndex = 5;
            this.m_textBoxCalibAngle.TextChanged += new System.EventHandler(this.TextBoxCalibAngle_TextChanged);
            // 
            // labelCalibAngle
            // 
            this.labelCalibAngle.BackColor = System.Drawing.Color.Transparent;
            this.labelCalibAngle.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelCalibAngle.ForeColor = System.Drawing.Color.Black;
            this.labelCalibAngle.IsLocalizable = true;
            this.labelCalibAngle.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelCalibAngle.Location = new System.Drawing.Point(144, 26);
            this.labelCalibAngle.LocKey = "LBL_ANGLE";
            this.labelCalibAngle.Name = "labelCalibAngle";
            this.labelCalibAngle.Size = new System.Drawing.Size(55, 17);
            this.labelCalibAngle.TabIndex = 4;
            this.labelCalibAngle.Text = "LBL_ANGLE";
            this.labelCalibAngle.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelCalibAngle.UseScrollBar = false;
            this.labelCalibAngle.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // m_textBoxCalibY
            // 
            this.m_textBoxCalibY.Location = new System.Drawing.Point(76, 46);
            this.m_textBoxCalibY.Name = "m_textBoxCalibY";
            this.m_textBoxCalibY.Size = new System.Drawing.Size(56, 23);
            this.m_textBoxCalibY.TabIndex = 3;
            this.m_textBoxCalibY.TextChanged += new System.EventHandler(this.TextBoxCalibFactorY_TextChanged);
            // 
            // labelCalibY
            // 
            this.labelCalibY.BackColor = System.Drawing.Color.Transparent;
            this.labelCalibY.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelCalibY.ForeColor = System.Drawing.Color.Black;
            this.labelCalibY.IsLocalizable = true;
            this.labelCalibY.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelCalibY.Location = new System.Drawing.Point(76, 26);
            this.labelCalibY.LocKey = "LBL_Y";
            this.labelCalibY.Name = "labelCalibY";
            this.labelCalibY.Size = new System.Drawing.Size(55, 17);
            this.labelCalibY.TabIndex = 2;
            this.labelCalibY.Text = "LBL_Y";
            this.labelCalibY.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelCalibY.UseScrollBar = false;
            this.labelCalibY.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // labelCalibX
            // 
            this.labelCalibX.BackColor = System.Drawing.Color.Transparent;
            this.labelCalibX.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelCalibX.ForeColor = System.Drawing.Color.Black;
            this.labelCalibX.IsLocalizable = true;
            this.labelCalibX.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Standard;
            this.labelCalibX.Location = new System.Drawing.Point(8, 26);
            this.labelCalibX.LocKey = "LBL_X";
            this.labelCalibX.Name = "labelCalibX";
            this.labelCalibX.Size = new System.Drawing.Size(55, 17);
            this.labelCalibX.TabIndex = 0;
            this.labelCalibX.Text = "LBL_X";
            this.labelCalibX.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelCalibX.UseScrollBar = false;
            this.labelCalibX.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro;
            // 
            // m_groupBoxParamSets
            // 
            this.m_groupBoxParamSets.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSets.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxParamSets.Controls.Add(this.m_btnAddParamSet);
            this.m_groupBoxParamSets.Controls.Add(this.m_btnLoadAllParamSets);
            this.m_groupBoxParamSets.Controls.Add(this.m_btnSaveAllParamSets);
            this.m_groupBoxParamSets.Controls.Add(this.m_btnLoadParamSet);
            this.m_groupBoxParamSets.Controls.Add(this.m_btnSaveParamSet);
            this.m_groupBoxParamSets.Controls.Add(this.m_comboBoxParamSet);
            this.m_groupBoxParamSets.DisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_groupBoxParamSets.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_groupBoxParamSets.ForeColor = System.Drawing.Color.Black;
            this.m_groupBoxParamSets.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_groupBoxParamSets.IsLocalizable = true;
            this.m_groupBoxParamSets.Location = new System.Drawing.Point(813, 229);
            this.m_groupBoxParamSets.LocKey = "GR_PARAMETERSETS";
            this.m_groupBoxParamSets.Name = "m_groupBoxParamSets";
            this.m_groupBoxParamSets.Size = new System.Drawing.Size(277, 356);
            this.m_groupBoxParamSets.TabIndex = 1;
            this.m_groupBoxParamSets.TabStop = false;
            this.m_groupBoxParamSets.Text = "GR_PARAMETERSETS";
            this.m_groupBoxParamSets.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            // 
            // m_btnAddParamSet
            // 
            this.m_btnAddParamSet.AutoSize = true;
            this.m_btnAddParamSet.BackColor = System.Drawing.Color.Transparent;
            this.m_btnAddParamSet.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_btnAddParamSet.FillColor = System.Drawing.Color.White;
            this.m_btnAddParamSet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_btnAddParamSet.ForeColor = System.Drawing.Color.Black;
            this.m_btnAddParamSet.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_btnAddParamSet.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_btnAddParamSet.IsLocalizable = true;
            this.m_btnAddParamSet.Location = new System.Drawing.Point(6, 55);
            this.m_btnAddParamSet.LocKey = "BTN_ADD";
            this.m_btnAddParamSet.Name = "m_btnAddParamSet";
            this.m_btnAddParamSet.PrimaryButton = false;
            this.m_btnAddParamSet.Size = new System.Drawing.Size(80, 25);
            this.m_btnAddParamSet.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth80Pixel;
            this.m_btnAddParamSet.TabIndex = 1;
            this.m_btnAddParamSet.Text = "BTN_ADD";
            this.m_btnAddParamSet.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.m_btnAddParamSet.UseVisualStyleBackColor = false;
            this.m_btnAddParamSet.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_btnAddParamSet.Click += new System.EventHandler(this.ButtonAddParamSet_Click);
            // 
            // m_btnLoadAllParamSets
            // 
            this.m_btnLoadAllParamSets.AutoSize = true;
            this.m_btnLoadAllParamSets.BackColor = System.Drawing.Color.Transparent;
            this.m_btnLoadAllParamSets.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_btnLoadAllParamSets.FillColor = System.Drawing.Color.White;
            this.m_btnLoadAllParamSets.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_btnLoadAllParamSets.ForeColor = System.Drawing.Color.Black;
            this.m_btnLoadAllParamSets.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_btnLoadAllParamSets.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_btnLoadAllParamSets.IsLocalizable = true;
            this.m_btnLoadAllParamSets.Location = new System.Drawing.Point(6, 142);
            this.m_btnLoadAllParamSets.LocKey = "BTN_LOADALL";
            this.m_btnLoadAllParamSets.Name = "m_btnLoadAllParamSets";
            this.m_btnLoadAllParamSets.PrimaryButton = false;
            this.m_btnLoadAllParamSets.Size = new System.Drawing.Size(120, 25);
            this.m_btnLoadAllParamSets.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth120Pixel;
            this.m_btnLoadAllParamSets.TabIndex = 5;
            this.m_btnLoadAllParamSets.Text = "BTN_LOADALL";
            this.m_btnLoadAllParamSets.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.m_btnLoadAllParamSets.UseVisualStyleBackColor = false;
            this.m_btnLoadAllParamSets.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_btnLoadAllParamSets.Click += new System.EventHandler(this.ButtonLoadAllParamSets_Click);
            // 
            // m_btnSaveAllParamSets
            // 
            this.m_btnSaveAllParamSets.AutoSize = true;
            this.m_btnSaveAllParamSets.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSaveAllParamSets.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_btnSaveAllParamSets.FillColor = System.Drawing.Color.White;
            this.m_btnSaveAllParamSets.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_btnSaveAllParamSets.ForeColor = System.Drawing.Color.Black;
            this.m_btnSaveAllParamSets.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_btnSaveAllParamSets.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_btnSaveAllParamSets.IsLocalizable = true;
            this.m_btnSaveAllParamSets.Location = new System.Drawing.Point(6, 171);
            this.m_btnSaveAllParamSets.LocKey = "BTN_SAVEALL";
            this.m_btnSaveAllParamSets.Name = "m_btnSaveAllParamSets";
            this.m_btnSaveAllParamSets.PrimaryButton = false;
            this.m_btnSaveAllParamSets.Size = new System.Drawing.Size(120, 25);
            this.m_btnSaveAllParamSets.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth120Pixel;
            this.m_btnSaveAllParamSets.TabIndex = 3;
            this.m_btnSaveAllParamSets.Text = "BTN_SAVEALL";
            this.m_btnSaveAllParamSets.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.m_btnSaveAllParamSets.UseVisualStyleBackColor = false;
            this.m_btnSaveAllParamSets.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_btnSaveAllParamSets.Click += new System.EventHandler(this.ButtonSaveAllParamSets_Click);
            // 
            // m_btnLoadParamSet
            // 
            this.m_btnLoadParamSet.AutoSize = true;
            this.m_btnLoadParamSet.BackColor = System.Drawing.Color.Transparent;
            this.m_btnLoadParamSet.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_btnLoadParamSet.FillColor = System.Drawing.Color.White;
            this.m_btnLoadParamSet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_btnLoadParamSet.ForeColor = System.Drawing.Color.Black;
            this.m_btnLoadParamSet.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_btnLoadParamSet.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_btnLoadParamSet.IsLocalizable = true;
            this.m_btnLoadParamSet.Location = new System.Drawing.Point(6, 84);
            this.m_btnLoadParamSet.LocKey = "BTN_LOAD";
            this.m_btnLoadParamSet.Name = "m_btnLoadParamSet";
            this.m_btnLoadParamSet.PrimaryButton = false;
            this.m_btnLoadParamSet.Size = new System.Drawing.Size(80, 25);
            this.m_btnLoadParamSet.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth80Pixel;
            this.m_btnLoadParamSet.TabIndex = 4;
            this.m_btnLoadParamSet.Text = "BTN_LOAD";
            this.m_btnLoadParamSet.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.m_btnLoadParamSet.UseVisualStyleBackColor = false;
            this.m_btnLoadParamSet.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_btnLoadParamSet.Click += new System.EventHandler(this.ButtonLoadParamSet_Click);
            // 
            // m_btnSaveParamSet
            // 
            this.m_btnSaveParamSet.AutoSize = true;
            this.m_btnSaveParamSet.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSaveParamSet.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.m_btnSaveParamSet.FillColor = System.Drawing.Color.White;
            this.m_btnSaveParamSet.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.m_btnSaveParamSet.ForeColor = System.Drawing.Color.Black;
            this.m_btnSaveParamSet.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.m_btnSaveParamSet.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.m_btnSaveParamSet.IsLocalizable = true;
            this.m_btnSaveParamSet.Location = new System.Drawing.Point(6, 113);
            this.m_btnSaveParamSet.LocKey = "BTN_SAVE";
            this.m_btnSaveParamSet.Name = "m_btnSaveParamSet";
            this.m_btnSaveParamSet.PrimaryButton = false;
            this.m_btnSaveParamSet.Size = new System.Drawing.Size(80, 25);
            this.m_btnSaveParamSet.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth80Pixel;
            this.m_btnSaveParamSet.TabIndex = 2;
            this.m_btnSaveParamSet.Text = "BTN_SAVE";
            this.m_btnSaveParamSet.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.m_btnSaveParamSet.UseVisualStyleBackColor = false;
            this.m_btnSaveParamSet.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.MetroDark;
            this.m_btnSaveParamSet.Click += new System.EventHandler(this.ButtonSaveParamSet_Click);
            // 
            // m_comboBoxParamSet
            // 
            this.m_comboBoxParamSet.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxParamSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxParamSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxParamSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_comboBoxParamSet.FormattingEnabled = true;
            this.m_comboBoxParamSet.Location = new System.Drawing.Point(8, 28);
            this.m_comboBoxParamSet.Name = "m_comboBoxParamSet";
            this.m_comboBoxParamSet.Size = new System.Drawing.Size(212, 21);
            this.m_comboBoxParamSet.TabIndex = 0;
            this.m_comboBoxParamSet.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Metro_OfficeCombo;
            this.m_comboBoxParamSet.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxParamSets_SelChangedCommited);
            // 
            // GALDELIOCamCtrlDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1109, 670);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocKey = "MSG_LPKFCAMCTRLDLG";
            this.Name = "GALDELIOCamCtrlDlg";
            this.ShowIcon = false;
            this.Text = "MSG_LPKFCAMCTRLDLG";
            this.Load += new System.EventHandler(this.OnLoad);
            this.CloserPressed += new System.EventHandler<System.EventArgs>(this.buttonClose_Click);
            this.myBaseMainPanel.ResumeLayout(false);
            this.m_groupBoxCamControl.ResumeLayout(false);
            this.m_groupBoxCamControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownDigitalGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGainGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGainBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGainRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGammaCorr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownSharpness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownBacklightComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownWhiteBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackbarBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarGammaCorr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarSharpness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarWhiteBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarBacklightComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackbarGain)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxDSCamSelection.ResumeLayout(false);
            this.m_groupBoxOperationMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownFramerate)).EndInit();
            this.m_groupBoxExternalControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownLighting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownAperture)).EndInit();
            this.m_groupBoxROI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownROISizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownROISizeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownROIOffsY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numUpDownROIOffsX)).EndInit();
            this.m_groupBoxCalibration.ResumeLayout(false);
            this.m_groupBoxCalibration.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownAngleOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCalibDistY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCalibDistX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCalibCountY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownCalibCountX)).EndInit();
            this.m_groupBoxParamSets.ResumeLayout(false);
            this.m_groupBoxParamSets.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
