/*
 * Keeps named camera parameter sets and stores each one as its own section of one XML file.
 * ParamSetMapBase and its CCamParamSetMap subclass build a CCamParamSet for each key, with an
 * XmlPersistStrategy bound to the file from MakeParamFileName() and the section from
 * MakeSectionName(key), and keep it in a ParamSetMap dictionary. Reads and writes pass from
 * CCamParamSet through PersistParam to XmlPersistStrategy, which serializes a TImgChainParams
 * block with XmlSerializer. Where locks nest, they are taken in this order: the map base, then
 * ParamSetMap, then the single set. GALDELIOAnalogGrabberSettings reads and writes the camera's AD
 * gain and offset under a static lock and copies accepted values into the active parameter set.
 */
using System;
using System.Collections.Generic;
using LPKFIPBase;
using TalteVio;
using LPKFIPDelegates;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TalteVio
{
    public abstract partial class ParamSetMapBase : IDisposable
    {
        #region construction/deconstruction

        /// <summary>
        /// Dictionary from key to CCamParamSet; it has its own lock, which is taken inside this
        /// class's lock when both are held.
        /// </summary>
        ParamSetMap m_pLFParamMap;
        /// <summary>
        /// Prefix of every section name this map creates; MakeSectionName joins it to the encoded
        /// key with '_'.
        /// </summary>
        private String m_strSectionBaseName;
        private String m_strRoot;
        /// <summary>
        /// Holds at most one handler; see the add accessor.
        /// </summary>
        private SectionNamesRequestDelegate m_pSectionNamesRequestDelegate;
        /// <summary>
        /// Directory that MakeParamFileName combines with the file name; it is empty until
        /// SetParamFilePath is called.
        /// </summary>
        protected string m_ParamFilePath;

        public event SectionNamesRequestDelegate SectionNamesRequest
        {
            add
            {
                // Only the first handler is kept: while one is set, later adds are ignored, so a
                // second subscriber never gets calls.
                Lock();
                if (m_pSectionNamesRequestDelegate == null)
                {
                    m_pSectionNamesRequestDelegate = value;
                }
                Unlock();
            }
            remove
            {
                Lock();
                // Removing a handler other than the one held leaves the field unchanged.
                m_pSectionNamesRequestDelegate -= value;
                Unlock();
            }
        }
        /// <summary>
        /// A boxed IntPtr created once in the constructor; because the same box is reused, every
        /// Monitor.Enter and Exit in Lock and Unlock targets one object.
        /// </summary>
        protected ValueType m_lock;



        /// <summary>
        /// Asks the registered handler for the section names in strFileName and passes nFound
        /// through by ref. With no handler it returns null and leaves nFound untouched. The handler
        /// runs while this lock is held.
        /// </summary>
        public string[] raise_SectionNamesRequest(int nMaxChars, string strFileName, ref uint nFound)
        {
            string[] retVal = null;
            retVal=null;
            Lock();
            if (m_pSectionNamesRequestDelegate != null)
            {
                retVal = m_pSectionNamesRequestDelegate(nMaxChars, strFileName, ref nFound);
            }
            Unlock();
            return retVal;
        }

        public ParamSetMapBase(String strSectionBaseName, String strRoot)
        {
            m_ParamFilePath = "";
            m_pSectionNamesRequestDelegate = null;
            // Must be set before any Lock call, because Monitor.Enter throws on null.
            m_lock=new IntPtr(0);
            m_strSectionBaseName = String.Copy(strSectionBaseName);
            m_strRoot = String.Copy(strRoot);
            m_pLFParamMap = new ParamSetMap();
        }
        protected void Lock()
        {
            // Lock and Unlock must be paired, because Exit without a matching Enter on the same
            // thread throws SynchronizationLockException.
            System.Threading.Monitor.Enter(m_lock);
        }
        protected void Unlock()
        {
            System.Threading.Monitor.Exit(m_lock);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Both branches run the same steps: the dictionary is cleared under the locks, and
            // then the map is disposed.
            if (disposing)
            {
                // dispose managed resources
                RemoveAll();
                if (m_pLFParamMap != null) m_pLFParamMap.Dispose();
            }
            else
            {
                RemoveAll();
                if (m_pLFParamMap != null) m_pLFParamMap.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #region member functions
        bool CheckIfFileExists(string strPath)
        {
            bool bRetVal = File.Exists(strPath);
            return bRetVal;
        }
        public void SetParamFilePath(string path)
        {
            Lock();
            // Stored as given; MakeParamFileName combines it with the file name, so it names a
            // directory.
            m_ParamFilePath = String.Copy(path);
            Unlock();
        }
        public string GetParamFilePath()
        {
            string ret = null;
            Lock();
            ret = String.Copy(m_ParamFilePath);
            Unlock();
            return ret;
        }
        
        public string GetKeyName(int nIdx)
        {
            string retVal = null;
            Lock();
            // nIdx is a position in the map's enumeration order; the result is null when nIdx is
            // out of range.
            retVal=m_pLFParamMap.GetKeyName(nIdx);
            Unlock();
            return retVal;
        }

        public bool Load(string strKey, ValueType pDef)
        {
            bool retVal = true;
            ValueType pParams = null;
            pParams = null;
            CCamParamSet pCamParamSet = null;
            do
            {
                // A set already in the map skips creation and goes straight to the reload below.
                pCamParamSet = Get(strKey);
                pParams = new TImgChainParams();
                if (pCamParamSet == null)
                {
                    // Creates and reads the set with a default TImgChainParams. If the file has no
                    // readable section for strKey, the set is not added and Load returns false.
                    retVal = MakeAndAddParamSet(strKey, pParams, true);
                }

                if(retVal)
                {
                   // Reads the set a second time, now with pDef as the fallback. True here only
                   // means the key is in the map, because the map drops the set's read result; a
                   // failed read leaves the set holding pDef.
                   retVal = m_pLFParamMap.Load(strKey, pDef);
                }                
            } while (false);
         return retVal;
        }
        public bool SetParamSet(string strKey, ValueType pParams)
        {
            Lock();
            bool bSetParams;
            // False when strKey has no set; nothing is added in that case.
            bSetParams = m_pLFParamMap.SetParamSetValues(strKey,pParams);
            Unlock();
            return bSetParams;
        }
        public bool Save(string strKey)
        {
            Lock();
            // Writes only this key's section; false when the key is absent.
            bool bSave=m_pLFParamMap.Save(strKey);
            Unlock();
            return bSave;
        }	
        public bool SaveAll()
        {
            Lock();
            // Rewrites the file once per set, and each save replaces that set's section.
            bool bSaveAll= m_pLFParamMap.SaveAll();
            Unlock();
            return bSaveAll;
        }

        public CCamParamSet Get(string strKey)
        {
            CCamParamSet pRetVal = null;
            Lock();
            // Returns the stored set object itself, shared with the map; null when the key is
            // absent.
            pRetVal=m_pLFParamMap.GetParamSet(strKey);
            Unlock();
            return pRetVal;
        }
        public virtual int GetNumParamSets()
	    {
            Lock();
            int nNumParamSets=m_pLFParamMap.GetNumParamSets();
            Unlock();            
            return nNumParamSets;
        }

        /// <summary>
        /// Full path of the parameter file that each new set is bound to.
        /// </summary>
        abstract public string MakeParamFileName();
        /// <summary>
        /// The bare file name, without the directory.
        /// </summary>
        abstract public string GetParamFileName();
        

        public void RemoveAll()
        {
            Lock();
            // Runs under both locks, this class's first and then the map's.
            m_pLFParamMap.RemoveAllParamSets();
            Unlock();
        }

        /// <summary>
        /// Creates the set of strKey, persisted in its own section of the parameter file, and adds
        /// it. With bLoad the set is read from the file first and added only when it is found
        /// there. Returns false when it is not found or the key exists.
        /// </summary>
        public bool MakeAndAddParamSet(string strKey, ValueType pParams, bool bLoad)
        {
            bool bRetVal = true;
            // The file name and section are fixed when the set is made, so a later
            // SetParamFilePath does not move sets that already exist.
            CCamParamSet pCamParamSet = new CCamParamSet(MakeParamFileName(), MakeSectionName(strKey), m_strRoot, pParams);

            if (bLoad)
            {
                // pParams is both the starting block and the fallback, so a failed read keeps it
                // and returns false.
                bRetVal = pCamParamSet.Load(pParams);
            }
            if (bRetVal)
            {
                // False for a duplicate key: the map keeps its existing set and this new one is
                // not stored.
                bRetVal = m_pLFParamMap.AddParamSet(strKey, pCamParamSet);
            }
            return bRetVal;
        }

        /// <summary>
        /// The section holding the set of strKey: the section base name, '_' and the key encoded
        /// as an XML name (a key may hold spaces).
        /// </summary>
        string MakeSectionName(string strKey)
        {
            // Example: base "Cam" and key "my set" give "Cam_my_x0020_set", because
            // EncodeLocalName writes a space as _x0020_.
            return m_strSectionBaseName + "_" + XmlConvert.EncodeLocalName(strKey);
        }

        /// <summary>
        /// The key of the set held in section strSection, null for a section of another map.
        /// </summary>
        public string GetKeyOfSection(string strSection)
        {
            string strPrefix = m_strSectionBaseName + "_";

            // The comparison is ordinal and case-sensitive: with base "Cam", the section "cam_a"
            // yields null.
            if (!strSection.StartsWith(strPrefix, StringComparison.Ordinal))
            {
                return null;
            }
            // With base "Cam", "Cam_my_x0020_set" leaves "my_x0020_set", which decodes back to "my
            // set".
            return XmlConvert.DecodeName(strSection.Substring(strPrefix.Length));
        }

        #endregion
    }
}
/// <summary>
/// Parameter-set map for CamParams.xml in m_ParamFilePath; it answers SectionNamesRequest through
/// CPersistXmlHelper.GetSectionNames.
/// </summary>
internal class CCamParamSetMap : ParamSetMapBase
    {
        #region construction/deconstruction

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose managed resources
                try
                {
                    // The finally lets the base clear and dispose the map even when unhooking
                    // throws.
                    SectionNamesRequest -= OnSectionNamesRequest;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    SectionNamesRequest -= OnSectionNamesRequest;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        public CCamParamSetMap(String strSectionBaseName, String strRoot):base(strSectionBaseName, strRoot)
        {
            bool bSuccess = false;
            try
            {
                // If subscribing throws, the finally disposes the base before the exception leaves
                // the constructor.
                SectionNamesRequest += OnSectionNamesRequest;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess) base.Dispose(true);
            }
        }
        #endregion
        private string[] OnSectionNamesRequest(int nMaxChars, string strFileName, ref uint nFound)
        {
            // Forwards the request unchanged. It runs from raise_SectionNamesRequest while the
            // base lock is held.
            return CPersistXmlHelper.GetSectionNames(nMaxChars, strFileName, ref nFound);
        }
        #region member functions

        
        public override string MakeParamFileName()
        {
            string strFile=null;
            Lock();
            // Example: with the default empty path, Path.Combine returns just "CamParams.xml",
            // which resolves against the current directory.
            strFile = Path.Combine(m_ParamFilePath, "CamParams.xml");
            Unlock();
            return strFile;
        }
        public override string GetParamFileName()
        {
            return "CamParams.xml";
        }
        #endregion
    }

#region Persistency Basics
namespace TalteVio
{
    #region definitions of abstract parents
    /// <summary>
    /// Abstract contract for storing one value block under a key together with the block's
    /// unmanaged size; the file and section come from the base class.
    /// </summary>
    abstract class PersistStrategyBase : ILPKFPersistStrat
    {
        public PersistStrategyBase(string strFileName, string strSection) : base(strFileName, strSection)
        {
        }
        #region construction/deconstruction

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region member functions
        public abstract ValueType Load(String strKey, ValueType defVal, int nSizeData, ref bool ret);
        public abstract bool Save(String strKey, ValueType pData, int nSizeData);
        #endregion
    }
    #endregion

    #region implementation
    /// <summary>
    /// Stores each block as one serialized TImgChainParams element inside a section element, under
    /// a document element named m_strXmlRoot.
    /// </summary>
    class XmlPersistStrategy : PersistStrategyBase
    {
        #region construction/deconstruction
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public XmlPersistStrategy(string strFileName, string strSection, string strXmlRoot) : base(strFileName, strSection)
        {
            bool bSuccess = false;
            try
            {
                m_strXmlRoot = String.Copy(strXmlRoot);
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess) base.Dispose(true);
            }
        }
        #endregion
        /// <summary>
        /// Name the document element must have: Load rejects a file with any other root, and Save
        /// replaces such a file's content.
        /// </summary>
        private String m_strXmlRoot;

        #region member functions

        /// <summary>
        /// Reads this strategy's section back with the serializer that Save writes it with. bRet
        /// is true only when the section was read; otherwise defVal is returned unchanged.
        /// </summary>
        public override ValueType Load(string strKey, ValueType defVal, int nSizeData, ref bool bRet)
        {
            XmlDocument objDoc = null;
            XmlNode dataNode = null;
            XmlSerializer objSerial = null;
            ValueType retVal = defVal;

            bRet = false;

            try
            {
                // A missing file is not an error: bRet stays false and the default is returned.
                if (!File.Exists(m_strFileName)) return defVal;

                objDoc = new XmlDocument();
                objDoc.Load(m_strFileName);

                // Only a file with this strategy's root holds its sections.
                if (String.Compare(objDoc.DocumentElement.Name, this.m_strXmlRoot) != 0) return defVal;

                // XPath relative to the root: it selects the first element child of the first
                // section element named m_strSection, and gives null for an empty section.
                // MakeSectionName's encoding keeps the name a valid XPath step.
                dataNode = objDoc.DocumentElement.SelectSingleNode(this.m_strSection + "/*");
                if (dataNode == null) return defVal;

                objSerial = new XmlSerializer(typeof(LPKFIPBase.TImgChainParams));
                // These handlers only report extra elements or attributes in a message box;
                // deserialization goes on and skips them.
                objSerial.UnknownNode += new XmlNodeEventHandler(UnkownXmlNodeHandler);
                objSerial.UnknownAttribute += new XmlAttributeEventHandler(UnkownXmlAttributeHandler);

                using (XmlNodeReader objReader = new XmlNodeReader(dataNode))
                {
                    // The result is the stored TImgChainParams, boxed as a ValueType.
                    retVal = (ValueType)objSerial.Deserialize(objReader);
                }
                bRet = true;
            }
            catch (Exception)
            {
                // An unreadable file or section leaves bRet false and defVal in place.
                retVal = defVal;
            }
            return retVal;
        }

        public override bool Save(string strKey, ValueType pData, int nSizeData)
        {
            XmlNode pNode;
            XmlDocument objDoc = null;
            int i = 0;

            XmlNode sectioNode = null;
            XmlNodeList list = null;
            XmlNode keyNode = null;
            XmlNode objNewData = null;
            XmlTextReader objFileReader = null;
            StreamWriter objDataOut = null;

            pNode = null;


            try
            {
                // The file is parsed only if it exists; otherwise objDoc stays empty and a new
                // root is made below. Whitespace is dropped so the indenting writer can lay out
                // the whole file again, and a null XmlResolver stops external resources from being
                // resolved.
                objDoc = new XmlDocument();
                objFileReader = new XmlTextReader(m_strFileName);
                objFileReader.WhitespaceHandling = WhitespaceHandling.None;
                objFileReader.XmlResolver = null;
                if (File.Exists(m_strFileName)) objDoc.Load(objFileReader);
                objFileReader.Close();
                pNode = null;
                bool append = true;
                // Three cases: a matching root is reused in place (append false); a foreign root
                // is wiped with the rest of the document and replaced; a missing root gets a new
                // one. Only a new root is appended to the document at the end.
                pNode = objDoc.DocumentElement;
                if (pNode != null)
                {
                    //found document
                    append = false;
                    if (String.Compare(pNode.Name, this.m_strXmlRoot) != 0)
                    {
                        //wrong file type actually searching for m_strXmlRoot, removing all
                        objDoc.RemoveAll();
                        pNode = objDoc.CreateNode(XmlNodeType.Element, this.m_strXmlRoot, "");
                        append = true;
                    }
                }
                else
                {
                    pNode = objDoc.CreateNode(XmlNodeType.Element, this.m_strXmlRoot, "");

                }

                list = pNode.ChildNodes;
                if (list.Count != 0)
                {
                    sectioNode = null;

                    // Scans every child; if several share the section name, the last one found is
                    // the one removed.
                    for (i = 0; i < list.Count; ++i)
                    {
                        if (String.Compare(list[i].Name, this.m_strSection) == 0)
                        {
                            sectioNode = list[i];
                        }
                    }
                    if (sectioNode != null)
                    {
                        pNode.RemoveChild(sectioNode);
                    }
                }
                // The new section goes to the end of the root's children, so a rewritten section
                // moves after its siblings.
                sectioNode = objDoc.CreateNode(XmlNodeType.Element, this.m_strSection, "");
                keyNode = sectioNode;


                 XmlSerializer objSerial = null;  		//* Defines the serializer.*

                // The block is serialized to text and parsed into a document of its own;
                // ImportNode then copies that root into objDoc, because a node from another
                // XmlDocument cannot be appended directly.
                StringWriter objDataSStream = new StringWriter();
                objSerial = new XmlSerializer(typeof(LPKFIPBase.TImgChainParams));
                objSerial.Serialize(objDataSStream, pData);
                XmlDocument newDoc = new XmlDocument();
                newDoc.InnerXml = objDataSStream.GetStringBuilder().ToString();
                objNewData = objDoc.ImportNode(newDoc.DocumentElement, true);
                keyNode.AppendChild(objNewData);
                pNode.AppendChild(keyNode);
                if (append) objDoc.AppendChild(pNode);

                // Tab indentation; whitespace was dropped on load, so every save lays out the
                // whole file anew.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = ("\t");

                // Opening with append false truncates the file at once, so it is opened only when
                // the new document is complete.
                objDataOut = new StreamWriter(m_strFileName, false);
                XmlWriter writer = XmlWriter.Create(objDataOut, settings);
                objDoc.WriteTo(writer);
                writer.Close();
                objDataOut.Close();
            }
            catch (Exception objEx)
            {
                // Any failure is shown to the user and returns false; a failure that happens
                // before the StreamWriter opens the file leaves the old content in place.
                System.Windows.Forms.MessageBox.Show(objEx.Message);
                return false;

            }
            finally
            {
                // Closed on every path, also when loading or writing throws.
                if (objFileReader != null) objFileReader.Close();
                if (objDataOut != null) objDataOut.Close();
            }
            return true;
        }
        protected void UnkownXmlNodeHandler(object sender, XmlNodeEventArgs args)
        {
            // XmlSerializer calls this for each unknown element it meets in Load, so there is one
            // message box per element.
            System.Windows.Forms.MessageBox.Show(string.Format("CPersistStratXml: Unknown Xml node ({0}), line number {1} position {2}", args.Name, args.LineNumber, args.LinePosition));
        }
        protected void UnkownXmlAttributeHandler(object sender, XmlAttributeEventArgs args)
        {
            System.Windows.Forms.MessageBox.Show(string.Format("CPersistStratXml: Unknown Xml attribute line number {0} position {1}", args.LineNumber, args.LinePosition));
        }
        #endregion
    };

    /// <summary>
    /// Dictionary from key to CCamParamSet. Its lookups and changes run under the map's own lock,
    /// except GetKeyNames.
    /// </summary>
    public class ParamSetMap : IDisposable
    {
    #region Construction/deconstruction
        ValueType m_lock;
        protected Dictionary<string, CCamParamSet> m_mapParams;
        public ParamSetMap()
        {
            m_lock = new IntPtr(0);
            m_mapParams = new Dictionary<string, CCamParamSet>();
        }
        
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    #endregion
    #region member functions

        public virtual bool Save(string strKey)
        {
            bool ret = false;
            Lock();
            if (m_mapParams.ContainsKey(strKey))
            {
                // CCamParamSet.Save returns nothing, so true only says the key was found. The set
                // takes its own lock inside this one.
                m_mapParams[strKey].Save();
                ret = true;
            }
            Unlock();
            return ret;
        }
        public virtual bool Load(string strKey, ValueType pDef)
        {
            bool ret = false;
            Lock();
            if (m_mapParams.ContainsKey(strKey))
            {
                // The result of CCamParamSet.Load is dropped; true only says the key exists.
                m_mapParams[strKey].Load(pDef);
                ret = true;
            }

            Unlock();
            return ret;
        }
        public virtual bool SaveAll()
        {
            Lock();

            foreach (KeyValuePair<string, CCamParamSet> p in m_mapParams)
            {
                // Sets are saved in dictionary enumeration order, and each one rewrites the shared
                // file.
                p.Value.Save();
            }
            Unlock();
            return true;
        }
        public virtual bool LoadAll(ValueType pDef)
        {
            Lock();

            foreach (KeyValuePair<string, CCamParamSet> p in m_mapParams)
            {
                p.Value.Load(pDef);
            }
            Unlock();
            return true;
        }
        /// <summary>
        /// Replaces the block of the set of strKey; false when the key is absent.
        /// </summary>
        public virtual bool SetParamSetValues(string strKey, ValueType pParams)
        {
            bool ret = false;
            Lock();
            if (m_mapParams.ContainsKey(strKey))
            {
                // Replaces the block in memory only; nothing reaches the file until Save is
                // called.
                m_mapParams[strKey].ParamSetRef = pParams;
                ret = true;
            }
            Unlock();
            return ret;
        }

        public virtual bool AddParamSet(string strKey, CCamParamSet pValue)
        {
            bool retVal = false;

            Lock();
            if(!m_mapParams.ContainsKey(strKey))
            {
		        // An existing key is never overwritten; a duplicate returns false.
		        m_mapParams.Add(strKey, pValue); 
                retVal = true;
            }
            Unlock();
            return retVal;
        }

        public virtual int RemoveParamsSet(string strKey)
	    {
            Lock();
            int ret;
            // Returns 1 when the key was removed and 0 when it was absent.
            if(m_mapParams.Remove(strKey))
            {
             ret=1;
            }
            else
            {
                ret=0;
            }	
            Unlock();
            
            return ret;
        }
        public virtual int GetNumParamSets()
	    {
            Lock();
		    int nNumParamSets=m_mapParams.Count;
            Unlock();            
            return nNumParamSets;
        }
        public virtual string  GetKeyName(int nIdx)
	    {
            
		    int i;
            string strKeyName = null;
            strKeyName=null;
            Lock();
            if((nIdx>=0)&&(nIdx<m_mapParams.Count))
            {
                bool bMore;
                Dictionary<string, CCamParamSet>.Enumerator itMap=m_mapParams.GetEnumerator();
                // Calls MoveNext nIdx+1 times in total. For example, nIdx 2 calls it three times
                // and lands on the third key in enumeration order, which is not sorted by key. The
                // range check above guarantees that bMore is true afterwards.
                for(bMore=itMap.MoveNext(), i=0; i<nIdx; bMore = itMap.MoveNext(), ++i)
                {
                        
                }
                if(bMore)
                {
                    KeyValuePair<string, CCamParamSet> p = itMap.Current;
                    strKeyName = p.Key;
                }
            }
            Unlock();
            return strKeyName;
        }
        public virtual ICollection<string> GetKeyNames(int nIdx)
        {
            // The dictionary's own key collection, a live view that reflects later adds and
            // removals.
            ICollection<string> keys = m_mapParams.Keys;
            return keys;
        
        }


        public virtual CCamParamSet GetParamSet(string strKey)
	    {
            CCamParamSet pCamParam = null;
            
            pCamParam=null;
            Lock();
            if(m_mapParams.ContainsKey(strKey))
            {
                pCamParam = m_mapParams[strKey];
            }
            Unlock();
		    return pCamParam;
	    }



        public void RemoveAllParamSets()
        {
            Lock();
            m_mapParams.Clear();
            Unlock();
        }
        protected void Lock()
        {
            System.Threading.Monitor.Enter(m_lock);
        }
        protected void Unlock()
        {
            System.Threading.Monitor.Exit(m_lock);
        }
    #endregion
    }
	/// <summary>
	/// Binds a key name to a strategy and passes each read or write through to it, along with the
	/// block's unmanaged size.
	/// </summary>
	class PersistParam : ILPKFPersistParam
	{
		protected PersistStrategyBase  m_pPersist;

        #region construction/deconstruction
        public PersistParam(string strKeyName, PersistStrategyBase pPersist) : base(strKeyName)
        {
            bool bSuccess = false;
            try
            {
                m_pPersist = pPersist;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess) base.Dispose(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region member functions
        public int GetDataLen()
        {
            ValueType pParams=null;
            pParams = new LPKFIPBase.TImgChainParams();
            // Marshal.SizeOf of the TImgChainParams type, which is the block's unmanaged size; the
            // fresh instance exists only to get its Type.
            int nSize = System.Runtime.InteropServices.Marshal.SizeOf((pParams).GetType());
            IDisposable pDisposable = pParams as IDisposable;
            if(pDisposable!=null) pDisposable.Dispose();
            return  nSize;
        }
        public virtual bool Write(ValueType val)
        {
            // The key, value and size go straight to the strategy, and its result is returned.
            return m_pPersist.Save(this.m_strKeyName, val, this.GetDataLen()); 
        }
        public virtual ValueType Read(ValueType defVal, ref bool ret)                   
        {
            return m_pPersist.Load(this.m_strKeyName, defVal, this.GetDataLen(), ref ret);
        }

        #endregion
    };
    #endregion
}
#endregion

/// <summary>
/// Every instance shares one static lock, so Lock calls made through different instances still
/// exclude each other.
/// </summary>
class GALDELIOImgChainSync : IDisposable
    {
        static ValueType m_lock;
        #region construction/deconstruction
        public GALDELIOImgChainSync()
        {
        }
        /// <summary>
        /// Empty: the static lock outlives every instance and is not released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #region member functions

        /// <summary>
        /// The static constructor boxes the IntPtr once, so every instance locks on the same
        /// object.
        /// </summary>
        static GALDELIOImgChainSync()
        {
            m_lock = new IntPtr(0);
        }
        public void LPKFICLock()
        {
            System.Threading.Monitor.Enter(m_lock);
        }
        public void LPKFICUnlock()
        {
            System.Threading.Monitor.Exit(m_lock);
        }
 
        #endregion
    }
/// <summary>
/// Separate static lock from GALDELIOImgChainSync, so the two locks never block each other.
/// </summary>
class GALDELIOImgChainEASync
{
    static ValueType m_lock;
    public GALDELIOImgChainEASync()
    {
    }

    static GALDELIOImgChainEASync()
    {
        m_lock = new IntPtr(0);
    }
    public void EALock()
    {
        System.Threading.Monitor.Enter(m_lock);
    }
    public void EAUnlock()
    {
        System.Threading.Monitor.Exit(m_lock);
    }
};
partial class GALDELIOAnalogGrabberSettings : LPKFIPBase.IAnalogGrabberSettings, IDisposable
    {
        TalteVio.IParamSetMapGeneric<LPKFIPBase.CImgChainParams> m_pParamSets;

        /// <summary>
        /// Native grabber and camera-control objects; the AD accessors pass m_poCameraControl to
        /// NativeHal.
        /// </summary>
        unsafe CLPKFGrabberBase* m_poGrabber;
        unsafe CLPKFCameraControlBase* m_poCameraControl;
        /// <summary>
        /// Lock and Unlock use the shared static image-chain lock, so they also exclude other
        /// GALDELIOImgChainSync users.
        /// </summary>
        GALDELIOImgChainSync m_lock;

        #region construction/deconstruction
        public unsafe GALDELIOAnalogGrabberSettings(CLPKFGrabberBase* poGrabber, CLPKFCameraControlBase* poCameraControl, TalteVio.IParamSetMapGeneric<LPKFIPBase.CImgChainParams> pParamSets)
        {
            m_lock = new GALDELIOImgChainSync();
            m_poGrabber = poGrabber;
            m_poCameraControl = poCameraControl;
            m_pParamSets = pParamSets;
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose managed resources
                if (m_lock != null) m_lock.Dispose();
            }
            else
            {
                if (m_lock != null) m_lock.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        protected void Lock()
        {
            m_lock.LPKFICLock();
        }
        protected void Unlock()
        {
            m_lock.LPKFICUnlock();
        }

        #region IAnalogGrabberSettings

        /// <summary>
        /// True when the grabber answers the AD gain parameter
        /// </summary>
        public virtual bool ADGainSupported
        {
            get
            {
                int nValue = 0;

                return GetADValue(NativeHal.ECamParam.CP_ADGAIN, ref nValue) == NativeHal.HAL_NOERR;
            }
        }

        /// <summary>
        /// AD gain of the grabber (0 where unsupported); a new value is also written into the
        /// active parameter set as nGainMaster
        /// </summary>
        public virtual int ADGain
        {
            get
            {
                int nValue = 0;

                GetADValue(NativeHal.ECamParam.CP_ADGAIN, ref nValue);
                return nValue;
            }
            set
            {
                string strKey;
                LPKFIPBase.CImgChainParams pParams;

                // The hardware is written first; the stored set changes only when the grabber
                // accepts the value.
                if (SetADValue(NativeHal.ECamParam.CP_ADGAIN, value) == NativeHal.HAL_NOERR)
                {
                    strKey = m_pParamSets.ActKey;
                    // Read, change, assign back: the changed set is handed to the map through its
                    // indexer under the active key.
                    pParams = m_pParamSets[strKey];
                    pParams.ParamSet.nGainMaster = value;
                    m_pParamSets[strKey] = pParams;
                }
            }
        }

        /// <summary>
        /// True when the grabber answers the AD offset parameter
        /// </summary>
        public virtual bool ADOffsetSupported
        {
            get
            {
                int nValue = 0;

                return GetADValue(NativeHal.ECamParam.CP_ADOFFSET, ref nValue) == NativeHal.HAL_NOERR;
            }
        }

        /// <summary>
        /// AD offset of the grabber (0 where unsupported); a new value is also written into the
        /// active parameter set as nBrightness
        /// </summary>
        public virtual int ADOffset
        {
            get
            {
                int nValue = 0;

                GetADValue(NativeHal.ECamParam.CP_ADOFFSET, ref nValue);
                return nValue;
            }
            set
            {
                string strKey;
                LPKFIPBase.CImgChainParams pParams;

                // Same order as ADGain: the grabber must accept the value before nBrightness
                // changes in the active set.
                if (SetADValue(NativeHal.ECamParam.CP_ADOFFSET, value) == NativeHal.HAL_NOERR)
                {
                    strKey = m_pParamSets.ActKey;
                    pParams = m_pParamSets[strKey];
                    pParams.ParamSet.nBrightness = value;
                    m_pParamSets[strKey] = pParams;
                }
            }
        }

        /// <summary>
        /// Reads eParam from the camera control into nValue; nValue stays unchanged unless
        /// HAL_NOERR is returned
        /// </summary>
        unsafe int GetADValue(NativeHal.ECamParam eParam, ref int nValue)
        {
            double fValue = 0;
            bool bAuto = false;
            int nHalRet;

            Lock();
            // The native call runs under the shared image-chain lock, so it cannot overlap other
            // holders of that lock.
            nHalRet = NativeHal.CameraControlGetParam(m_poCameraControl, eParam, &fValue, &bAuto);
            Unlock();
            if (nHalRet == NativeHal.HAL_NOERR)
            {
                // The double is cast to int, which truncates toward zero: 12.7 becomes 12 and -3.9
                // becomes -3.
                nValue = (int)fValue;
            }
            return nHalRet;
        }

        /// <summary>
        /// Writes nValue to eParam of the camera control (auto mode off)
        /// </summary>
        unsafe int SetADValue(NativeHal.ECamParam eParam, int nValue)
        {
            int nHalRet;

            Lock();
            nHalRet = NativeHal.CameraControlSetParam(m_poCameraControl, eParam, nValue, false);
            Unlock();
            return nHalRet;
        }

        #endregion
    }
