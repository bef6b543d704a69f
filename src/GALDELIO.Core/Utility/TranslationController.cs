/*
 * Looks up fixed text keys in a static table and returns their English text. Any other string,
 * such as a title already written in English, comes back unchanged, so callers can pass both keys
 * and plain texts through tr.
 */
using System.Collections.Generic;

namespace GALDELIO.Core.Utility
{
    /// <summary>
    /// Translates the text keys of the dialogs into English from a fixed table.
    /// </summary>
    public static class TranslationController
    {
        /// <summary>
        /// The table is built once when the type initializes and is never written afterwards, so
        /// concurrent lookups need no lock. Keys match case-sensitively, so "btn_ok" is not found
        /// and is returned as is.
        /// </summary>
        private static readonly Dictionary<string, string> m_mapTexts = new Dictionary<string, string>
        {
            { "BTN_ADD", "Add" },
            { "BTN_CALIBRATE", "Calibrate" },
            { "BTN_CLOSE", "Close" },
            { "BTN_LOAD", "Load" },
            { "BTN_LOADALL", "Load all" },
            { "BTN_SAVE", "Save" },
            { "BTN_SAVEALL", "Save all" },
            { "BTN_SELECT", "Select" },
            { "BTN_UNSELECT", "Deselect" },
            { "BTN_OK", "OK" },
            { "BTN_CANCEL", "Cancel" },
            { "CH_AUTO", "Auto" },
            { "CH_BACKLIGHTCOMP_ENABLED", "Backlight compensation on" },
            { "GR_CALIBRATE", "Calibrate" },
            { "GR_CALIBRATION", "Calibration" },
            { "GR_DSCAMSELECTION", "USB camera selection" },
            { "GR_EXTERNALCONTROL", "External control" },
            { "GR_PARAMETERSETS", "Parameter sets" },
            { "GR_ROI", "Region of interest" },
            { "IT_ROTATE_0", "None" },
            { "IT_MIRROR_VERTICAL", "Mirrored at the vertical axis" },
            { "IT_MIRROR_HORIZONTAL", "Mirrored at the horizontal axis" },
            { "IT_ROTATE_90", "Rotated 90° clockwise" },
            { "IT_ROTATE_180", "Rotated 180°" },
            { "IT_ROTATE_270", "Rotated 270° clockwise" },
            { "IT_ROTATE_90_MIRROR_VERTICAL", "Rotated 90°, mirrored vertically" },
            { "IT_ROTATE_90_MIRROR_HORIZONTAL", "Rotated 90°, mirrored horizontally" },
            { "LBL_ACQMODE", "Acquisition mode" },
            { "LBL_ANGLE", "Angle" },
            { "LBL_ANGLEOFFSET", "Angle offset" },
            { "LBL_APERTURE", "Aperture" },
            { "LBL_BACKLIGHTCOMP", "Backlight compensation" },
            { "LBL_BRIGHTNESS", "Brightness" },
            { "LBL_CONTRAST", "Contrast" },
            { "LBL_DIGITALGAIN", "Digital gain" },
            { "LBL_EXPOSURE", "Exposure" },
            { "LBL_FRAMERATE", "Frame rate" },
            { "LBL_GAINMASTER", "Gain" },
            { "LBL_GAMMACORR", "Gamma correction" },
            { "LBL_LIGHTING", "Lighting" },
            { "LBL_MIRRORROTATE", "Mirror / rotate" },
            { "LBL_OFFSX", "Offset X" },
            { "LBL_OFFSY", "Offset Y" },
            { "LBL_RGBGAIN", "RGB gain" },
            { "LBL_SHARPNESS", "Sharpness" },
            { "LBL_SIZEX", "Size X" },
            { "LBL_SIZEY", "Size Y" },
            { "LBL_WHITEBALANCE", "White balance" },
            { "LBL_X", "Factor X" },
            { "LBL_XCOUNT", "Mark count X" },
            { "LBL_XDISTANCE", "Grid distance X" },
            { "LBL_Y", "Factor Y" },
            { "LBL_YCOUNT", "Mark count Y" },
            { "LBL_YDISTANCE", "Grid distance Y" },
            { "LBL_NOCAMSELECTED", "No camera selected" },
            { "LBL_PARAMSETNAME", "Name" },
            { "MSG_LPKFCAMCTRLDLG", "Camera settings" },
            { "MSG_SELECTCAM", "Select a USB camera for this image chain." },
            { "MSG_SELECTDSCAMDLG", "Select USB camera" },
            { "MSG_NEWCAMPARAMSETDLG", "Camera parameter set" },
        };

        /// <summary>
        /// Returns the English text for <paramref name="strKey"/>, or the key itself when it is unknown,
        /// null or empty. <paramref name="ctx"/> (the asking form) is not used.
        /// </summary>
        public static string tr(string strKey, object ctx)
        {
            string strText;
            // The null/empty test must come first because TryGetValue throws on a null key.
            // "BTN_OK" gives "OK", "Exposure" gives "Exposure", and "" gives "". Null gives null,
            // which lets CProComboBox fall back with ?? to its original value. CProBaseForm sets a
            // control's Text only when the result differs, so untranslated texts are not
            // reassigned.
            return !string.IsNullOrEmpty(strKey) && m_mapTexts.TryGetValue(strKey, out strText) ? strText : strKey;
        }
    }
}
