/*
 * Abstract base that keeps the key name a persisted parameter is stored under; the key is copied
 * at construction and falls back to "key_default" when none is given.
 */
using System;

namespace TalteVio
{
    internal abstract class ILPKFPersistParam : IDisposable
    {
        protected string m_strKeyName;
        #region construction/deconstruction
        public ILPKFPersistParam(string strKeyName)
        {
            m_strKeyName = String.Copy(strKeyName);
        }

        public ILPKFPersistParam()
        {
            m_strKeyName = String.Copy("key_default");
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
    }
}
