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
    /// strategy's result flag through ret.
    /// </summary>
    private ValueType GetValue(string strKey, PersistStrategyBase strat, ValueType defVal, ref bool ret)
    {
        using (PersistParam value = new PersistParam(strKey, strat))
        {
            return value.Read(defVal, ref ret);
        }
    }
    #region construction/deconstruction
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
