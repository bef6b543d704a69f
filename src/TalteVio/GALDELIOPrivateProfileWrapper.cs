/*
 * Static wrappers over the Windows kernel32 INI-file functions for reading and writing sections,
 * integers, strings and binary blocks. Most wrappers pass their arguments straight through and
 * return the native result. GetSectionNames and GetIniString add buffer handling and turn an empty
 * result into null. The instance constructor holds no state, so all use goes through the static
 * methods.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TalteVio
{
    class GALDELIOPrivateProfileWrapper
    {
        #region native calls

        /// <summary>
        /// CharSet.Auto selects the wide-character entry point on current Windows, matching the
        /// buffer sizing with Marshal.SystemDefaultCharSize in GetSectionNames.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern Int32 GetPrivateProfileSectionNames(
         IntPtr lpszReturnBuffer,     // return buffer
         Int32 nSize,               // size of destination buffer
         String lpFileName           // initialization file name
        );

        /// <summary>
        /// This import and those below omit CharSet, so their strings marshal with the DllImport
        /// default, ANSI.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern Int32 GetPrivateProfileInt(
         String lpAppName,  // section name
         String lpKeyName,  // key name
         Int32 nDefault,    // return value if key not found
         String lpFileName  // initialization file name
        );

        [DllImport("kernel32.dll")]
        private static extern Int32 GetPrivateProfileString(
         String lpAppName,  // section name
         String lpKeyName,  // key name
         String lpDefault,  // default string
         System.Text.StringBuilder lpReturnedString,     // destination buffer
         Int32 nSize,       // size of destination buffer
         String lpFileName  // initialization file name
        );

        [DllImport("kernel32.dll")]
        private static extern Boolean WritePrivateProfileString(
         String lpAppName,  // section name
         String lpKeyName,  // key name
         String lpString,   // string to add
         String lpFileName  // initialization file
        );

        [DllImport("kernel32.dll")]
        private static extern Boolean GetPrivateProfileStruct(
         String lpSection,  // section name
         String lpKeyName,  // key name
         IntPtr pData, // buffer
         UInt32 nSize,     // buffer size
         String lpFileName  // initialization file name
        );

        [DllImport("kernel32.dll")]
        private static extern Boolean WritePrivateProfileStruct(
         String lpSection,  // section name
         String lpKeyName,  // key name
         IntPtr pData, // memory to include in buffer
         UInt32 nSize,     // buffer size
         String lpFileName  // initialization file name
        );

        #endregion

        #region public methods

        public GALDELIOPrivateProfileWrapper()
        {
        }

        /// <summary>
        /// nSize counts characters, so the buffer holds nSize times the system character size. The
        /// native result is a list of null-terminated names followed by one more null, and the
        /// returned count excludes that last null. Example: sections "A" and "BC" fill "A\0BC\0\0"
        /// and return 5; the first 5 characters, "A\0BC\0", lose their trailing null and split into
        /// {"A","BC"}. A zero count frees the buffer and returns null, and nSizeReturned reports
        /// the count to the caller in both cases.
        /// </summary>
        static public String[] GetSectionNames(UInt32 nSize, String filename, ref UInt32 nSizeReturned)
        {
            IntPtr ptr;
            String strInhalt = null;
            ptr = Marshal.AllocCoTaskMem((Int32)nSize * Marshal.SystemDefaultCharSize);
            nSizeReturned = (UInt32)GetPrivateProfileSectionNames(ptr, (Int32)nSize, filename);
            if (nSizeReturned == 0)
            {
                Marshal.FreeCoTaskMem(ptr);
                return null;
            }
            strInhalt = Marshal.PtrToStringAuto(ptr, (Int32)nSizeReturned);
            Marshal.FreeCoTaskMem(ptr);
            Char[] aTrennzeichen = {'\0'};
            return (strInhalt.Substring(0, strInhalt.Length - 1).Split(aTrennzeichen));
        }

        static public Int32 GetIniInt(String section, String key, Int32 nDefault, String filename)
        {
            return GetPrivateProfileInt(section, key, nDefault, filename);
        }

        /// <summary>
        /// nChars sets the StringBuilder capacity, which is passed as the buffer size. A missing
        /// key yields strDef, but any result of zero characters, including an empty value, returns
        /// null instead of an empty string.
        /// </summary>
        static public String GetIniString(String section, String key, String strDef, Int32 nChars, String filename)
        {
            System.Text.StringBuilder zugriff = null;
            zugriff = new System.Text.StringBuilder(nChars);
            if (GetPrivateProfileString(section, key, strDef, zugriff, zugriff.Capacity, filename) != 0)
            {
                return (zugriff.ToString());
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Passes all strings through unchanged, so null section, key or value arguments reach the
        /// native function as they are.
        /// </summary>
        static public Boolean WriteIniValue(String section, String key, String value, String filename)
        {
            return WritePrivateProfileString(section, key, value, filename);
        }

        /// <summary>
        /// pData must point to at least nSize bytes that the caller allocated and frees; this
        /// wrapper does neither.
        /// </summary>
        static public Boolean GetIniStruct(String section, String key, IntPtr pData, Int32 nSize, String filename)
        {
            return GetPrivateProfileStruct(section, key, pData, (UInt32)nSize, filename);
        }

        /// <summary>
        /// As with GetIniStruct, the caller owns pData, and nSize bytes are taken from it.
        /// </summary>
        static public Boolean WriteIniStruct(String section, String key, IntPtr pData, Int32 nSize, String filename)
        {
            return WritePrivateProfileStruct(section, key, pData, (UInt32)nSize, filename);
        }
        #endregion
    }


}
