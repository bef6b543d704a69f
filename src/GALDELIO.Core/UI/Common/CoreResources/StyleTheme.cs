namespace GALDELIO.Core.UI.Common.CoreResources
{
    /// <summary>
    /// Visual theme a control was designed with. Stored only; the controls draw with the WinForms defaults.
    /// </summary>
    public enum StyleTheme
    {
        /// <summary>Flat look.</summary>
        Flat,
        /// <summary>Light Metro look.</summary>
        Metro,
        /// <summary>Dark Metro look.</summary>
        MetroDark,
        /// <summary>Metro look for Office-style combo boxes.</summary>
        Metro_OfficeCombo
    }
}
