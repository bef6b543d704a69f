using System;
using LPKFIPBase;
using TalteVio;

public partial class CCamParamSet : IDisposable
{
    /// <summary>
    /// Boxed lock object; each Lock and Unlock pair below enters and leaves the same box.
    /// </summary>
    ValueType m_lock;
    PersistStrategyBase m_persistCamParamsXml;
    ValueType m_ParamsCam;

    /// <summary>
    /// The temporary PersistParam is disposed when the read returns, and it passes back the
    /// strategy's result flag through bRet.
    /// </summary>
    private ValueType GetValue(string strKey, PersistStrategyBase strat, ValueType defVal, ref bool bRet)
    {
        using (PersistParam pPersistParam = new PersistParam(strKey, strat))
        {
            return pPersistParam.Read(defVal, ref bRet);
        }
    }
    /// <summary>
    /// Writes val through the strategy under strKey, the counterpart of GetValue.
    /// </summary>
    private bool SetValue(ValueType val, string strKey, PersistStrategyBase strat)
    {
        using (PersistParam pPersistParam = new PersistParam(strKey, strat))
        {
            return pPersistParam.Write(val);
        }
    }
    #region construction/deconstruction
    /// <summary>
    /// A set holding pParams, persisted in section strSection of the XML file strFileName under
    /// the root element strRoot.
    /// </summary>
    public CCamParamSet(string strFileName, string strSection, string strRoot, ValueType pParams)
    {
        m_lock = new IntPtr(0);
        m_persistCamParamsXml = new XmlPersistStrategy(strFileName, strSection, strRoot);
        m_ParamsCam = pParams;
    }

    /// <summary>
    /// Both paths dispose the parameter block if it is disposable, so finalisation releases it too.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // dispose managed resources
            if (m_ParamsCam as IDisposable != null) ((IDisposable)m_ParamsCam).Dispose();
        }
        else
        {
            if (m_ParamsCam as IDisposable != null) ((IDisposable)m_ParamsCam).Dispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion

    public void Save()
    {
        // Writing happens under the lock, so a concurrent ParamSetRef setter cannot replace the
        // block halfway through a save.
        Lock();
        SetValue(m_ParamsCam, @"dummy", m_persistCamParamsXml);
        Unlock();
    }
    #region member functions
    /// <summary>
    /// Reads the block from the file; when its section is missing or unreadable the block becomes
    /// pDef. Returns true when it was read.
    /// </summary>
    public bool Load(ValueType pDef)
    {
        bool bRet = false;
        Lock();
        m_ParamsCam = GetValue(@"dummy", m_persistCamParamsXml, pDef, ref bRet);
        Unlock();
        return bRet;
    }

    public void GetParamSet(ref LPKFIPBase.TImgChainParams pParamsCam)
    {
        Lock();
        // This cast throws InvalidCastException if the stored block is not a TImgChainParams, and
        // the lock is then never released.
        pParamsCam = (TImgChainParams)m_ParamsCam;
        Unlock();
    }
    #endregion
    #region member access
    /// <summary>
    /// The value is read and replaced under the lock, so a reader always sees either the old block
    /// or the new one.
    /// </summary>
    public ValueType ParamSetRef
    {
        get 
        {
            ValueType retObj=null;
            Lock();
            retObj= m_ParamsCam;
            Unlock();
            return retObj;           
        }
        set 
        {
            Lock();
            m_ParamsCam = value;
            Unlock();
        }
    }
    #endregion
    #region private helper functions

    void Lock()
    {
        System.Threading.Monitor.Enter(m_lock);
    }
    void Unlock()
    {
        System.Threading.Monitor.Exit(m_lock);
    }
    #endregion
}
