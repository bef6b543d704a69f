using System.Drawing.Text;
using System.Windows.Forms;

namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Label carrying the designer settings of the toolkit; drawn as a normal WinForms label.
    /// </summary>
    public class CProLabel : Label
    {
        /// <summary>Whether the text is translated (stored only; the base form translates all texts).</summary>
        public bool IsLocalizable { get; set; }
        /// <summary>Kind of label (stored only).</summary>
        public LabelType LabelType { get; set; }
        /// <summary>Translation key; used instead of Text by <see cref="Forms.CProBaseForm"/> when set.</summary>
        public string LocKey { get; set; }
        /// <summary>Whether a scroll bar is shown for long texts (stored only).</summary>
        public bool UseScrollBar { get; set; }
        /// <summary>Visual theme (stored only).</summary>
        public StyleTheme VisualTheme { get; set; }
        /// <summary>Text rendering hint (stored only).</summary>
        public TextRenderingHint theTextRendering { get; set; }
    }
}
