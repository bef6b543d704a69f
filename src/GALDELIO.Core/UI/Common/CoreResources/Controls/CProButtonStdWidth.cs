namespace GALDELIO.Core.UI.Common.CoreResources.Controls
{
    /// <summary>
    /// Standard width class of a <see cref="CProButton"/>. Stored only; the designer sets the size itself.
    /// </summary>
    public enum CProButtonStdWidth
    {
        /// <summary>80 pixel wide button.</summary>
        ProButtonStdWidth80Pixel,
        /// <summary>120 pixel wide button.</summary>
        ProButtonStdWidth120Pixel,
        /// <summary>160 pixel wide button.</summary>
        ProButtonStdWidth160Pixel
    }
}
