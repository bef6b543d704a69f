using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALDELIO.Core.UI.Common.CoreResources.Forms;
using LPKFIPBase;
using TalteVio;
using Xunit;

public class BaseLibraryTests
{
    [Fact]
    public void ErrorContainerTakesOverErrorsAndOnlyErrorsCountAsError()
    {
        CErrorContainer pInfos = new CErrorContainer(new CError("info", IError.ELevel.LEVEL_INFO, 0, DateTime.Now, 1, "f"));
        CErrorContainer pAll = new CErrorContainer();

        pAll.AddErr(pInfos);
        Assert.False(pAll.IsError());

        pAll.AddErr(new CError("error", IError.ELevel.LEVEL_ERROR, 7, "src", DateTime.Now, 2, "f"));
        Assert.True(pAll.IsError());
        Assert.Equal(new[] { "info", "error" }, pAll.Select(pErr => pErr.Message));
        Assert.Equal(7, pAll.Last().ErrCode);
    }

    [Fact]
    public void SectionNamesAreTheRootsChildrenAndNullWithoutFile()
    {
        string strFile = Path.Combine(TestChain.NewFolder(), "CamParams.xml");
        uint nFound = 99;

        Assert.Null(CPersistXmlHelper.GetSectionNames(1024, strFile, ref nFound));

        File.WriteAllText(strFile, "<CamParams><A_x><v/></A_x><B_y/></CamParams>");
        Assert.Equal(new[] { "A_x", "B_y" }, CPersistXmlHelper.GetSectionNames(1024, strFile, ref nFound));
        Assert.Equal(2u, nFound);
    }

    [Fact]
    public void GetInterfaceImplGivesTheObjectOnlyForItsTypes()
    {
        object oObj = new CErrorContainer();

        Assert.Same(oObj, new GetInterfaceImpl().op_FunctionCall(typeof(IErrorContainer), oObj));
        Assert.Null(new GetInterfaceImpl().op_FunctionCall(typeof(IError), oObj));
    }

    [Fact]
    public void BaseFormRaisesCloserPressedInsteadOfClosing()
    {
        int nPressed = 0;
        CProBaseForm pForm = new CProBaseForm { Text = "BTN_CLOSE" };

        pForm.CloserPressed += (s, e) => nPressed++;
        pForm.Show();
        Assert.Equal("Close", pForm.Text);

        pForm.Close();
        Assert.Equal(1, nPressed);
        Assert.False(pForm.IsDisposed);
        Assert.True(pForm.Visible);
        pForm.Dispose();
    }
}

public class InitXmlReaderTests
{
    static MainCameraInitXml Reader(int nInstanceIndex)
    {
        // the sample configuration of the example lies beside the tests, where the reader looks by default
        return new MainCameraInitXml { InstanceIndex = nInstanceIndex };
    }

    [Fact]
    public void ReadsTheElementOfTheRole()
    {
        ImgChainInitParam pParam = (ImgChainInitParam)Reader(-1).Read();

        Assert.Equal("MainCamera", pParam.m_ImageChainName);
        Assert.Equal(".", pParam.m_ParamFilePath);
    }

    [Fact]
    public void InstanceIndexReadsTheSuffixedElementAndZeroFallsBackToTheRole()
    {
        Assert.Equal("MainCamera", ((ImgChainInitParam)Reader(1).Read()).m_ImageChainName);
        Assert.Equal("MainCamera", ((ImgChainInitParam)Reader(0).Read()).m_ImageChainName);
    }

    [Fact]
    public void AMissingInstanceThrowsWithTheLookupErrorInside()
    {
        Exception ex = Assert.ThrowsAny<Exception>(() => Reader(2).Read());

        Assert.IsType<KeyNotFoundException>(ex.InnerException);
    }
}
