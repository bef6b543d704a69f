using System;
using System.Windows.Forms;
using GALDELIO.Core.Utility;

namespace GALDELIO.Core.UI.Common.CoreResources.Forms
{
    /// <summary>
    /// Base form of the toolkit dialogs: hosts the content in <see cref="myBaseMainPanel"/>, translates
    /// its texts on load and turns a user close into <see cref="CloserPressed"/> when that is handled.
    /// </summary>
    public class CProBaseForm : Form
    {
        #region Fields and properties

        /// <summary>Panel filling the form; derived dialogs add their content to it.</summary>
        protected Panel myBaseMainPanel;

        /// <summary>Translation key of the form title; the current Text is used when empty.</summary>
        public string LocKey { get; set; }

        /// <summary>
        /// Raised instead of closing when the user closes the form (also by Close()); while a handler
        /// is registered the form stays open, so the handler decides (e.g. hides it).
        /// </summary>
        public event EventHandler<EventArgs> CloserPressed;

        #endregion

        /// <summary>Creates the form with an empty main panel docked to fill it.</summary>
        public CProBaseForm()
        {
            myBaseMainPanel = new Panel { Name = "myBaseMainPanel", Dock = DockStyle.Fill };
            Controls.Add(myBaseMainPanel);
        }

        #region Overrides

        /// <summary>Translates the form and control texts, then raises Load.</summary>
        protected override void OnLoad(EventArgs e)
        {
            TranslateText(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// A user close with a <see cref="CloserPressed"/> handler is cancelled and reported through
        /// that event; every other close proceeds normally.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            EventHandler<EventArgs> pHandler = CloserPressed;
            if (e.CloseReason == CloseReason.UserClosing && pHandler != null)
            {
                e.Cancel = true;
                pHandler(this, EventArgs.Empty);
            }
            base.OnFormClosing(e);
        }

        #endregion

        #region Translation

        /// <summary>Translates the Text of the control and, recursively, of its children.</summary>
        private void TranslateText(Control pControl)
        {
            string strKey = pControl.GetType().GetProperty("LocKey")?.GetValue(pControl, null) as string;
            if (string.IsNullOrEmpty(strKey)) strKey = pControl.Text;
            string strText = TranslationController.tr(strKey, this);
            if (strText != pControl.Text) pControl.Text = strText;
            foreach (Control pChild in pControl.Controls) TranslateText(pChild);
        }

        #endregion
    }
}
