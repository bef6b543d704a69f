/*
 * Builds a fixed-size modal dialog with a name label, a text box and OK/Cancel buttons, laid out
 * in a two-by-two table inside the base form's main panel. The caller reads m_textBoxParamSetName
 * after ShowDialog returns.
 */
using System.Drawing;
using System.Windows.Forms;
using GALDELIO.Core.UI.Common.CoreResources.Controls;
using GALDELIO.Core.UI.Common.CoreResources.Forms;

namespace IxtaNor
{
    /// <summary>
    /// Small dialog asking for the name of a new camera parameter set; closes with OK or Cancel.
    /// </summary>
    public class NewCamParamSetDlg : CProBaseForm
    {
        /// <summary>Name entered by the user.</summary>
        public TextBox m_textBoxParamSetName;
        private CProLabel m_labelParamSetName;
        private CProButton m_btnOk;
        private CProButton m_btnCancel;

        /// <summary>Builds the dialog.</summary>
        public NewCamParamSetDlg()
        {
            // The top margin of 6, against 3 elsewhere, lowers the label within its auto-sized
            // row.
            m_labelParamSetName = new CProLabel { Text = "LBL_PARAMSETNAME", AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 3) };
            m_textBoxParamSetName = new TextBox { Name = "m_textBoxParamSetName", Dock = DockStyle.Fill };
            m_btnOk = new CProButton { Text = "BTN_OK", DialogResult = DialogResult.OK, Size = new Size(80, 26) };
            m_btnCancel = new CProButton { Text = "BTN_CANCEL", DialogResult = DialogResult.Cancel, Size = new Size(80, 26) };

            FlowLayoutPanel pButtons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, AutoSize = true };
            // With RightToLeft flow, the first control added sits rightmost, so Cancel ends up at
            // the right edge and OK to its left.
            pButtons.Controls.Add(m_btnCancel);
            pButtons.Controls.Add(m_btnOk);

            TableLayoutPanel pLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2, Padding = new Padding(8) };
            // Column 0 fits the label and column 1 takes all remaining width; row 0 fits the
            // content and row 1 takes the rest for the buttons.
            pLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            pLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            pLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            pLayout.Controls.Add(m_labelParamSetName, 0, 0);
            pLayout.Controls.Add(m_textBoxParamSetName, 1, 0);
            pLayout.Controls.Add(pButtons, 0, 1);
            // Spanning both columns lets the button row align against the dialog's full width.
            pLayout.SetColumnSpan(pButtons, 2);
            myBaseMainPanel.Controls.Add(pLayout);

            Text = "MSG_NEWCAMPARAMSETDLG";
            ClientSize = new Size(340, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            // Enter triggers OK and Esc triggers Cancel. Each button's DialogResult then closes
            // the dialog and becomes ShowDialog's return value.
            AcceptButton = m_btnOk;
            CancelButton = m_btnCancel;
        }
    }
}
