using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace LPKFIPBase
{
    /// <summary>
    /// Reads the host's plug-in configuration XML: one element per key directly under the root
    /// </summary>
    public class PluginConfigurationXML
    {
        /// <summary>
        /// Path of the configuration file, by default PluginConfiguration.xml in the application's folder
        /// </summary>
        public string ConfigFilePath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PluginConfiguration.xml");

        /// <summary>
        /// Deserialises the element named strKey as a T; throws when there is none
        /// </summary>
        public T GetElement<T>(string strKey)
        {
            XmlDocument oDoc = new XmlDocument();
            oDoc.Load(ConfigFilePath);

            XmlElement oElement = oDoc.DocumentElement[strKey];
            if (oElement == null)
                throw new KeyNotFoundException(string.Format("No element '{0}' in {1}", strKey, ConfigFilePath));

            XmlSerializer oSerializer = new XmlSerializer(typeof(T), new XmlRootAttribute(strKey));
            using (XmlNodeReader oReader = new XmlNodeReader(oElement))
            {
                return (T)oSerializer.Deserialize(oReader);
            }
        }
    }
}
