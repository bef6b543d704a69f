using System.Drawing;
using System.Windows.Forms;

namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Track bar carrying the designer settings of the toolkit; drawn as a normal WinForms track bar.
    /// </summary>
    public class CProTrackBar : TrackBar
    {
        /// <summary>Colour when disabled (stored only).</summary>
        public Color DisableForeColor { get; set; }
        /// <summary>Lower gradient colour of the track (stored only).</summary>
        public Color GradientBottomColor { get; set; }
        /// <summary>Upper gradient colour of the track (stored only).</summary>
        public Color GradientTopColor { get; set; }
        /// <summary>Border colour of the marker (stored only).</summary>
        public Color MarkerBorderColor { get; set; }
        /// <summary>Lower gradient colour of the marker (stored only).</summary>
        public Color MarkerGradientBottomColor { get; set; }
        /// <summary>Upper gradient colour of the marker (stored only).</summary>
        public Color MarkerGradientTopColor { get; set; }
        /// <summary>Visual theme (stored only).</summary>
        public StyleTheme VisualTheme { get; set; }
    }
}
