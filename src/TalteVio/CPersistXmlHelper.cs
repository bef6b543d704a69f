using System.IO;
using System.Xml;

namespace TalteVio
{
    /// <summary>
    /// Helpers for XML parameter files
    /// </summary>
    static class CPersistXmlHelper
    {
        /// <summary>
        /// The names of the root's child elements (the sections), nFound their count. Returns null
        /// when the file is missing, is no well-formed XML or has no sections. nMaxChars bounds the
        /// INI counterpart's buffer and is not needed here.
        /// </summary>
        public static string[] GetSectionNames(int nMaxChars, string strFileName, ref uint nFound)
        {
            nFound = 0;
            if (!File.Exists(strFileName))
                return null;

            XmlDocument oDoc = new XmlDocument();
            try
            {
                oDoc.Load(strFileName);
            }
            catch (XmlException)
            {
                return null;
            }

            XmlNodeList oSections = oDoc.DocumentElement.SelectNodes("*");
            string[] astrNames = new string[oSections.Count];
            for (int i = 0; i < oSections.Count; i++)
                astrNames[i] = oSections[i].Name;

            nFound = (uint)astrNames.Length;
            return (nFound == 0) ? null : astrNames;
        }
    }
}
