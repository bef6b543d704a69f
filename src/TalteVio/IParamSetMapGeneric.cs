namespace TalteVio
{
    /// <summary>
    /// A class holding one parameter block
    /// </summary>
    public interface ILPKFParamSet<T> where T : struct
    {
        /// <summary>The block itself</summary>
        ref T ParamSet { get; }
    }

    /// <summary>
    /// Named parameter sets, persisted in a parameter file; the int results are CAMCTRL_ codes
    /// </summary>
    public interface IParamSetMapGeneric<T>
    {
        T this[string strKey] { get; set; }
        T get_ParamClass(string strKey);
        void set_ParamClass(string strKey, T pParamClass);
        string ActKey { get; }
        int NumParamSets { get; }
        string get_Key(int nIdx);
        int ActivateParams(string strKey);
        int AddParamSet(string strKey, T pParamClass);
        int AddDefaultParamSet(string strKey);
        int LoadParams(string strKey);
        int SaveParams(string strKey);
        int SaveAllParams();
        void RemoveAllParams();
        string InitializeParamSets(ref int nCount);
        string ParamFilePath { get; set; }
        string ParamFileName { get; }
    }
}
