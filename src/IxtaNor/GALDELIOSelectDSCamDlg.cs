/*
 * A form that lists the cameras reported by an IDirectShowCamInfo in a combo box and lets the user
 * select or release one for an image chain. UpdateDSCamCB rebuilds the list and the status label,
 * moving to the form's thread when needed. The Select button runs SelectCam__, which selects the
 * combo's index, forwards any failure through the chain, restores the parameter set that was
 * active before, and refreshes an attached settings dialog. Close and the window closer only hide
 * the form, so the same instance can be shown again.
 */
namespace IxtaNor {
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalteVio;
using LPKFIPBase;
using GALDELIO.Core.UI.Common.CoreResources.Controls;
using GALDELIO.Core.UI.Common.CoreResources.Forms;
using GALDELIO.Core.Utility;

public class GALDELIOSelectDSCamDlg : CProBaseForm {
    private delegate void UpdateDelegate();

    private ICamCtrlSettingsDlg m_pCamCtrlSettingsDlg;
    private IImgChain m_pImgChain;
    private IDirectShowCamInfo m_pDSInfo;
    private TableLayoutPanel tableLayoutPanel1;
    private FlowLayoutPanel flowLayoutPanel1;
    private TalteVio.IParamSetMapGeneric<LPKFIPBase.CImgChainParams> m_pParamSets;
    private CProComboBox comboBoxDSCamFriendlyNames;
    private CProLabel labelSelectCam;
    public CProLabel labelCamSelected;
    private CProButton buttonSelect;
    private CProButton buttonDeSelect;
    private CProGroupBox groupBoxDSCamSelection;
    private CProButton buttonClose;
    private System.ComponentModel.Container components;

    /// <summary>
    /// If InitializeComponent throws, the partly built form is disposed before the exception is
    /// rethrown.
    /// </summary>
    public GALDELIOSelectDSCamDlg(IImgChain pImgChain, IDirectShowCamInfo pDSInfo, IParamSetMapGeneric<CImgChainParams> pParamSets) {
        try {
            m_pImgChain = pImgChain;
            m_pDSInfo = pDSInfo;
            m_pParamSets = pParamSets;

            InitializeComponent();
        } catch {
            this.Dispose(true);
            throw;
        }
    }

    /// <summary>
    /// Errors are forwarded only when the chain is a GALDELIOImgChain; for any other chain they are
    /// dropped.
    /// </summary>
    public void SendError(IErrorContainer pErrCont) {
        GALDELIOImgChain pChain = m_pImgChain as GALDELIOImgChain;
        if (pChain != null) {
            pChain.SendError(pErrCont);
        }
    }

    public void UpdateDSCamCB() {
        
        // When called off the UI thread, the method runs itself again on the form's thread through
        // Invoke, which blocks until the rebuild finishes.
        if (this.comboBoxDSCamFriendlyNames.InvokeRequired) {
            UpdateDelegate d = new UpdateDelegate(UpdateDSCamCB);
            this.Invoke(d);
        } else {
            IImagingPlugin pPlugin = m_pImgChain as IImagingPlugin;

            // The list is cleared and refilled in camera order, so combo item indexes match the
            // indexes that get_FriendlyName and SelectCam take.
            this.comboBoxDSCamFriendlyNames.Items.Clear();

            string actFriendlyName = string.Copy(m_pDSInfo.ActFriendlyName);
            int selectedIndex = -1;
            int i;
            // CameraCount is read again on every pass, so i stays below the count reported at that
            // moment.
            for (i = 0; i < m_pDSInfo.CameraCount; i++) {
                string friendlyName = string.Copy(m_pDSInfo.get_FriendlyName(i));
                
                this.comboBoxDSCamFriendlyNames.Items.Add(friendlyName);
                // Culture-sensitive equality on the name; if several cameras share a name, the last match
                // wins.
                if (string.Compare(friendlyName, actFriendlyName) == 0) {
                    selectedIndex = i;
                }
            }
            // The index stays -1 when no name matches the active one. With names A, B, A and
            // active name A, the index is 2.
            this.comboBoxDSCamFriendlyNames.SelectedIndex = selectedIndex;
            this.comboBoxDSCamFriendlyNames.Update();

            if (m_pDSInfo.IsCamSelected()) {
                this.labelCamSelected.Text = "";
            } else {
                this.labelCamSelected.Text = GALDELIO.Core.Utility.TranslationController.tr("LBL_NOCAMSELECTED", this);
            }
        }
    }

    public void SelectCam__() {
        // The active parameter set key is saved before the camera change and reactivated
        // afterwards, whether or not the selection succeeded.
        string backupParamSetName = null;
        if (m_pParamSets != null) {
            backupParamSetName = m_pParamSets.ActKey;
        }

        if (m_pDSInfo == null) {
            return;
        }

        // SelectedIndex is -1 when nothing is chosen, and that value is passed to SelectCam
        // unchanged.
        int selectedIndex = this.comboBoxDSCamFriendlyNames.SelectedIndex;
        int res = m_pDSInfo.SelectCam(selectedIndex);

        // A failed selection is not thrown. It is wrapped in an error container and sent through
        // SendError, and the method goes on to restore the parameter set.
        if (res != IImgChainErrors.CAMCTRL_NOERR) {
            CError pError = new CError("Cannot select USB camera {0} for image chain {1}. Some cameras can be selected only for one image chain.",
                    IError.ELevel.LEVEL_ERROR, res, IImgChainErrors.IMGGRAB_INVALID_OPERATION.ToString(), DateTime.Now, 68, ".\\GALDELIOSelectDSCamDlg.cpp");
            this.SendError(new CErrorContainer(pError));
        }

        if (m_pParamSets != null) {
            m_pParamSets.ActivateParams(backupParamSetName);
        }

        // update control settings
        GALDELIOCamCtrlSettingsDlg_General pCamCtrlSettingsDlg = m_pCamCtrlSettingsDlg as GALDELIOCamCtrlSettingsDlg_General;
        // Only a settings dialog of type GALDELIOCamCtrlSettingsDlg_General is refreshed. Any
        // other dialog, or none, is left alone.
        if (pCamCtrlSettingsDlg != null) {
            pCamCtrlSettingsDlg.UpdateDlgControls();
        }
    }

    public void SetCamSettingsDlg(ICamCtrlSettingsDlg pCamCtrlSettingsDlg) {
        m_pCamCtrlSettingsDlg = pCamCtrlSettingsDlg;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
	// NOTE: The following procedure is required by the Windows Form Designer
	// It can be modified using the Windows Form Designer.
	// Do not modify it using the code editor.
	private void InitializeComponent() {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.comboBoxDSCamFriendlyNames = new CProComboBox();
            this.labelSelectCam = new CProLabel();
            this.labelCamSelected = new CProLabel();
            this.buttonSelect = new CProButton();
            this.buttonDeSelect = new CProButton();
            this.groupBoxDSCamSelection = new CProGroupBox();
            this.buttonClose = new CProButton();
            myBaseMainPanel.SuspendLayout();
            this.groupBoxDSCamSelection.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.myBaseMainPanel.Controls.Add(this.flowLayoutPanel1);

            // 
            // myBaseMainPanel
            // 
            this.myBaseMainPanel.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.myBaseMainPanel.Size = new System.Drawing.Size(564, 268 + 30);

            // 
            // comboBoxDSCamFriendlyNames
            // 
            this.comboBoxDSCamFriendlyNames.BackColor = System.Drawing.Color.White;
            this.comboBoxDSCamFriendlyNames.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxDSCamFriendlyNames.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBoxDSCamFriendlyNames.ForeColor = System.Drawing.Color.Black;
            this.comboBoxDSCamFriendlyNames.FormattingEnabled = true;
            this.comboBoxDSCamFriendlyNames.Location = new System.Drawing.Point(255, 33);
            this.comboBoxDSCamFriendlyNames.Name = "comboBoxDSCamFriendlyNames";
            this.comboBoxDSCamFriendlyNames.Size = new System.Drawing.Size(294, 23);
            this.comboBoxDSCamFriendlyNames.TabIndex = 6;
            this.comboBoxDSCamFriendlyNames.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Flat;

            // 
            // buttonSelect
            // 
            this.buttonSelect.AutoSize = true;
            this.buttonSelect.BackColor = System.Drawing.Color.Transparent;
            this.buttonSelect.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.buttonSelect.FillColor = System.Drawing.Color.White;
            this.buttonSelect.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonSelect.ForeColor = System.Drawing.Color.Black;
            this.buttonSelect.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.buttonSelect.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.buttonSelect.Location = new System.Drawing.Point(3, 33);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Padding = new System.Windows.Forms.Padding(1);
            this.buttonSelect.PrimaryButton = false;
            this.buttonSelect.Size = new System.Drawing.Size(120, 29);
            this.buttonSelect.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth120Pixel;
            this.buttonSelect.TabIndex = 6;
            this.buttonSelect.Text = "BTN_SELECT";
            this.buttonSelect.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.buttonSelect.UseVisualStyleBackColor = false;
            this.buttonSelect.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Flat;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);

            // 
            // buttonDeSelect
            // 
            this.buttonDeSelect.BackColor = System.Drawing.Color.Transparent;
            this.buttonDeSelect.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.buttonDeSelect.FillColor = System.Drawing.Color.White;
            this.buttonDeSelect.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonDeSelect.ForeColor = System.Drawing.Color.Black;
            this.buttonDeSelect.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.buttonDeSelect.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.buttonDeSelect.Location = new System.Drawing.Point(129, 33);
            this.buttonDeSelect.Name = "buttonDeSelect";
            this.buttonDeSelect.Padding = new System.Windows.Forms.Padding(1);
            this.buttonDeSelect.PrimaryButton = false;
            this.buttonDeSelect.Size = new System.Drawing.Size(120, 29);
            this.buttonDeSelect.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth120Pixel;
            this.buttonDeSelect.TabIndex = 7;
            this.buttonDeSelect.Text = "BTN_UNSELECT";
            this.buttonDeSelect.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.buttonDeSelect.UseVisualStyleBackColor = false;
            this.buttonDeSelect.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Flat;
            this.buttonDeSelect.Click += new System.EventHandler(this.buttonDeSelect_Click);

            this.groupBoxDSCamSelection.Controls.Add(this.tableLayoutPanel1);
            // 
            // groupBoxDSCamSelection
            // 
            this.groupBoxDSCamSelection.Controls.Add(this.labelCamSelected);
            this.groupBoxDSCamSelection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDSCamSelection.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDSCamSelection.Name = "groupBoxDSCamSelection";
            this.groupBoxDSCamSelection.Size = new System.Drawing.Size(558, 215);
            this.groupBoxDSCamSelection.TabIndex = 9;
            this.groupBoxDSCamSelection.TabStop = false;
            this.groupBoxDSCamSelection.Text = "GR_DSCAMSELECTION";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelSelectCam, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonSelect, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDeSelect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDSCamFriendlyNames, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(552, 193);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // labelSelectCam
            // 
            this.labelSelectCam.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.labelSelectCam, 3);
            this.labelSelectCam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSelectCam.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelSelectCam.ForeColor = System.Drawing.Color.Black;
            this.labelSelectCam.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Normal;
            this.labelSelectCam.Location = new System.Drawing.Point(3, 65);
            this.labelSelectCam.Name = "labelSelectCam";
            this.labelSelectCam.Size = new System.Drawing.Size(546, 128);
            this.labelSelectCam.TabIndex = 8;
            this.labelSelectCam.Text = "MSG_SELECTCAM";
            this.labelSelectCam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSelectCam.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelSelectCam.UseScrollBar = false;
            this.labelSelectCam.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Flat;
            // 
            // labelCamSelected
            // 
            this.labelCamSelected.AutoSize = true;
            this.labelCamSelected.BackColor = System.Drawing.Color.Transparent;
            this.labelCamSelected.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelCamSelected.ForeColor = System.Drawing.Color.Black;
            this.labelCamSelected.LabelType = GALDELIO.Core.UI.Common.CoreResources.Controls.LabelType.Normal;
            this.labelCamSelected.Location = new System.Drawing.Point(251, 58);
            this.labelCamSelected.Name = "labelCamSelected";
            this.labelCamSelected.Size = new System.Drawing.Size(6, 0);
            this.labelCamSelected.TabIndex = 9;
            this.labelCamSelected.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.labelCamSelected.UseScrollBar = false;
            this.labelCamSelected.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Flat;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonClose.AutoSize = true;
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.DisableForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.buttonClose.FillColor = System.Drawing.Color.White;
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9F);
            this.buttonClose.ForeColor = System.Drawing.Color.Black;
            this.buttonClose.GradientBottom = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(165)))), ((int)(((byte)(165)))));
            this.buttonClose.GradientTop = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.buttonClose.Location = new System.Drawing.Point(401, 224);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Padding = new System.Windows.Forms.Padding(1);
            this.buttonClose.PrimaryButton = false;
            this.buttonClose.Size = new System.Drawing.Size(160, 29);
            this.buttonClose.SizePolicy = GALDELIO.Core.UI.Common.CoreResources.Controls.CProButtonStdWidth.ProButtonStdWidth160Pixel;
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "BTN_CLOSE";
            this.buttonClose.theTextRendering = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.VisualTheme = GALDELIO.Core.UI.Common.CoreResources.StyleTheme.Flat;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);

            
            this.flowLayoutPanel1.Controls.Add(this.groupBoxDSCamSelection);
            
            this.flowLayoutPanel1.Controls.Add(this.buttonClose);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(564, 268);
            this.flowLayoutPanel1.TabIndex = 11;

            // 
            // GALDELIOSelectDSCamDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(552 + 12 + 6, 310);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(274, 115);
            this.Name = "GALDELIOSelectDSCamDlg";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.Text = "MSG_SELECTDSCAMDLG";
            this.Shown += new EventHandler(GALDELIOSelectDSCamDlg_Shown);
            CloserPressed += new EventHandler<EventArgs>(this.buttonClose_Click);
            myBaseMainPanel.ResumeLayout(false);
            this.groupBoxDSCamSelection.ResumeLayout(false);
            this.groupBoxDSCamSelection.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
	}

    /// <summary>
    /// The result code of DeSelectCam is not checked; the label is set to the translated no-camera
    /// text either way.
    /// </summary>
    private void buttonDeSelect_Click(object sender, System.EventArgs e) {
        this.m_pDSInfo.DeSelectCam();
        this.labelCamSelected.Text = GALDELIO.Core.Utility.TranslationController.tr("LBL_NOCAMSELECTED", this);
    }

    /// <summary>
    /// The label is cleared after SelectCam__ returns, whatever result code the selection produced.
    /// </summary>
    private void buttonSelect_Click(object sender, System.EventArgs e) {
        this.SelectCam__();
        this.labelCamSelected.Text = "";
    }

    /// <summary>
    /// Hiding keeps the form and its controls alive so it can be shown again. The window closer is
    /// wired to this same handler.
    /// </summary>
    private void buttonClose_Click(object sender, System.EventArgs e) {
        this.Hide();
    }

    /// <summary>
    /// The status label is refreshed on each showing, because the selection may have changed while
    /// the form was hidden.
    /// </summary>
    private void GALDELIOSelectDSCamDlg_Shown(object sender, EventArgs e) {
        if (this.m_pDSInfo.IsCamSelected()) {
            this.labelCamSelected.Text = "";
        } else {
            this.labelCamSelected.Text = GALDELIO.Core.Utility.TranslationController.tr("LBL_NOCAMSELECTED", this);
        }
    }
}

} /* namespace IxtaNor */
