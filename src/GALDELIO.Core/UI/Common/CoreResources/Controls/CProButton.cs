using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Button carrying the designer settings of the toolkit; drawn as a normal WinForms button.
    /// </summary>
    public class CProButton : Button
    {
        /// <summary>Text colour when disabled (stored only).</summary>
        public Color DisableForeColor { get; set; }
        /// <summary>Fill colour (stored only).</summary>
        public Color FillColor { get; set; }
        /// <summary>Lower gradient colour (stored only).</summary>
        public Color GradientBottom { get; set; }
        /// <summary>Upper gradient colour (stored only).</summary>
        public Color GradientTop { get; set; }
        /// <summary>Whether the text is translated (stored only; the base form translates all texts).</summary>
        public bool IsLocalizable { get; set; }
        /// <summary>Translation key; used instead of Text by <see cref="Forms.CProBaseForm"/> when set.</summary>
        public string LocKey { get; set; }
        /// <summary>Whether this is the primary button of its dialog (stored only).</summary>
        public bool PrimaryButton { get; set; }
        /// <summary>Standard width class (stored only).</summary>
        public CProButtonStdWidth SizePolicy { get; set; }
        /// <summary>Visual theme (stored only).</summary>
        public StyleTheme VisualTheme { get; set; }
        /// <summary>Text rendering hint (stored only).</summary>
        public TextRenderingHint theTextRendering { get; set; }

        /// <summary>
        /// A primary button is filled with its gradient, since the designers give it a light text colour.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!PrimaryButton || ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
                return;

            using (LinearGradientBrush pBrush = new LinearGradientBrush(ClientRectangle, GradientTop, GradientBottom, 90f))
                e.Graphics.FillRectangle(pBrush, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : DisableForeColor);
        }
    }
}
