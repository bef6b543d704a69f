using System.Drawing;
using System.Windows.Forms;

namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Group box carrying the designer settings of the toolkit; drawn as a normal WinForms group box.
    /// </summary>
    public class CProGroupBox : GroupBox
    {
        /// <summary>Border colour (stored only).</summary>
        public Color BorderColor { get; set; }
        /// <summary>Colour when disabled (stored only).</summary>
        public Color DisableColor { get; set; }
        /// <summary>Frame colour (stored only).</summary>
        public Color FrameColor { get; set; }
        /// <summary>Whether the text is translated (stored only; the base form translates all texts).</summary>
        public bool IsLocalizable { get; set; }
        /// <summary>Translation key; used instead of Text by <see cref="Forms.CProBaseForm"/> when set.</summary>
        public string LocKey { get; set; }
        /// <summary>Visual theme (stored only).</summary>
        public StyleTheme VisualTheme { get; set; }
    }
}
