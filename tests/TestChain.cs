using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using LPKFIPBase;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A GALDELIOImgChain started as the host starts it, with the errors it reported; DeInit on Dispose
/// </summary>
sealed class TestChain : IDisposable
{
    public readonly GALDELIOImgChain Chain = new GALDELIOImgChain();
    public readonly List<IErrorContainer> Errors = new List<IErrorContainer>();
    public IErrorContainer InitErrors;

    public TestChain(string strName, string strFolder = null, object oInitData = null)
    {
        Chain.OnInitReady += pErrCont => InitErrors = pErrCont;
        Chain.OnImgChainError += pErrCont => Errors.Add(pErrCont);
        Chain.Init(oInitData ?? new ImgChainInitParam { m_ImageChainName = strName, m_ParamFilePath = strFolder ?? NewFolder() });
    }

    public static string NewFolder()
    {
        string strFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strFolder);
        return strFolder;
    }

    public T Get<T>() where T : class => Chain.GetInterface(typeof(T)) as T;

    public bool Reported(int nErrCode) => Errors.Any(pErrCont => pErrCont.Any(pErr => pErr.ErrCode == nErrCode));

    /// <summary>A private field of an object (the dialogs that the interface objects hold)</summary>
    public static T Field<T>(object oObj, string strName) =>
        (T)oObj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oObj);

    public void Dispose() => Chain.DeInit();
}
