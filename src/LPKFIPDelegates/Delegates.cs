using LPKFIPBase;

namespace LPKFIPDelegates
{
    /// <summary>A value changed</summary>
    public delegate void ValueChangedDelegate<T>(T NewValue);

    /// <summary>Errors of an image chain</summary>
    public delegate void Error(IErrorContainer pErrCont);

    /// <summary>Asks for the section names of a parameter file</summary>
    public delegate string[] SectionNamesRequestDelegate(int nMaxChars, string strFileName, ref uint nFound);
}
