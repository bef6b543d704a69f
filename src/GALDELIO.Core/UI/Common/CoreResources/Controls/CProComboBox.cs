using System.Windows.Forms;
using GALDELIO.Core.Utility;

namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Combo box carrying the designer settings of the toolkit. When owner drawn, it draws the item
    /// texts itself (background, text, focus rectangle).
    /// </summary>
    public class CProComboBox : ComboBox
    {
        /// <summary>Visual theme (stored only).</summary>
        public StyleTheme VisualTheme { get; set; }

        /// <summary>
        /// Shows items that are text keys (the mirror/rotate modes) in English.
        /// </summary>
        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);
            e.Value = TranslationController.tr(e.Value as string, this) ?? e.Value;
        }

        /// <summary>
        /// Draws the item text, since the designers set an owner draw mode without drawing anything.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
