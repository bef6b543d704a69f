using System.Drawing;
using System.Windows.Forms;

namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Check box carrying the designer settings of the toolkit; drawn as a normal WinForms check box.
    /// </summary>
    public class CProCheckBox : CheckBox
    {
        /// <summary>Colour of the checked mark (stored only).</summary>
        public Color ButtonCheckedColor { get; set; }
        /// <summary>Colour of the box contour (stored only).</summary>
        public Color ButtonContourColor { get; set; }
        /// <summary>Text colour when disabled (stored only).</summary>
        public Color DisableForeColor { get; set; }
        /// <summary>Lower gradient colour (stored only).</summary>
        public Color GradientBottom { get; set; }
        /// <summary>Upper gradient colour (stored only).</summary>
        public Color GradientTop { get; set; }
        /// <summary>Translation key; used instead of Text by <see cref="Forms.CProBaseForm"/> when set.</summary>
        public string LocKey { get; set; }
        /// <summary>Visual theme (stored only).</summary>
        public StyleTheme VisualTheme { get; set; }
    }
}
