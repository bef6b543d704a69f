namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Kind of a <see cref="CProLabel"/>. Stored only.
    /// </summary>
    public enum LabelType
    {
        /// <summary>Plain label.</summary>
        Normal,
        /// <summary>Standard dialog label.</summary>
        Standard
    }
}
