using System.Windows.Forms;

namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Numeric up-down carrying the designer settings of the toolkit; behaves as a normal WinForms NumericUpDown.
    /// </summary>
    public class NumericUpDownFlexibleDecimal : NumericUpDown
    {
        /// <summary>Visual theme (stored only).</summary>
        public StyleTheme VisualTheme { get; set; }
    }
}
