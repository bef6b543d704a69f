/*
 * Base class holding the file name and section that a persistence strategy writes to; both are
 * copied at construction and exposed read-only through GetFileName and GetSection.
 */
using System;

namespace TalteVio
{
    internal class ILPKFPersistStrat : IDisposable
    {
        protected string m_strFileName;
        protected string m_strSection;
        #region construction/deconstruction
        public ILPKFPersistStrat(string strFileName, string strSection)
        {
            m_strFileName = String.Copy(strFileName);
            m_strSection = String.Copy(strSection);
        }

        /// <summary>
        /// The parameterless constructor fills in fixed default names for the file and section.
        /// </summary>
        public ILPKFPersistStrat()
        {
            m_strFileName = String.Copy("c:\\ILPKFPersistStrat_default.txt");
            m_strSection = String.Copy("ILPKFPersistStrat_defaultsection");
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
        #region member access
        public string GetFileName()
        {
            return m_strFileName;
        }
        public string GetSection()
        {
            return m_strSection;
        }
        #endregion
    }
}
