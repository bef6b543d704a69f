using System.Linq;
using System.Threading;
using LPKFIPBase;
using Xunit;

public class StartUpTests
{
    [Fact]
    public void MainCameraStartsWithTheInterfacesOfAFrameGrabber()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            Assert.Empty(t.InitErrors);
            Assert.True(t.Chain.Initialized);
            Assert.Contains("MainCamera", t.Chain.ImgChainNames);
            Assert.Equal(2, t.Chain.NumChannels);
            Assert.NotNull(t.Get<IAnalogGrabberSettings>());
            Assert.NotNull(t.Get<ICamCtrlSettingsDlg>());
            Assert.NotNull(t.Get<IImgAcqMILHelper>());
            Assert.NotNull(t.Get<IFramedropCounting>());
            Assert.NotNull(t.Get<ITriggeredImgAcq>());
            Assert.NotNull(t.Get<IROI>());
            Assert.IsType<LPKFMILCalibration>(t.Get<IImgCalibration>());
            Assert.Null(t.Get<IDirectShowCamInfo>());
            Assert.Null(t.Get<IFileGrabControl>());
        }
    }

    [Fact]
    public void WebCameraStartsWithDirectShowAndTheDefaultCalibration()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            Assert.Empty(t.InitErrors);
            Assert.NotNull(t.Get<IDirectShowCamInfo>());
            Assert.IsType<GALDELIODefaultCalibration>(t.Get<IImgCalibration>());
            Assert.Null(t.Get<IFileGrabControl>());
            Assert.Null(t.Get<IImgAcqMILHelper>());
        }
    }

    [Fact]
    public void AnUnknownChainOrInitDataOfAnotherTypeIsReported()
    {
        using (TestChain t = new TestChain("NoSuchCamera"))
        {
            Assert.True(t.InitErrors.IsError());
            Assert.Contains(t.InitErrors, pErr => pErr.ErrCode == IImgChainErrors.IMGGRAB_ERROR_INIT);
            Assert.False(t.Chain.Initialized);
        }

        using (TestChain t = new TestChain(null, null, "MainCamera"))
        {
            Assert.Equal(IImagingInitDataReaderErrors.INIT_DATA_INVALID, t.InitErrors.First().ErrCode);
        }
    }

    [Fact]
    public void UnpluggingTheCameraReportsTheLostConnection()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            Assert.Equal(NativeHal.HAL_NOERR, NativeHal.DeviceUnplug("WebCamera"));

            Assert.True(t.Chain.CameraDisconnected);
            Assert.True(t.Reported(IImgChainErrors.IMGGRAB_CONNECTION_LOST));
        }
    }

    [Fact]
    public void StartInitReportsThroughOnInitReady()
    {
        GALDELIOImgChain pChain = new GALDELIOImgChain();
        IErrorContainer pReported = null;
        ManualResetEvent evReady = new ManualResetEvent(false);

        pChain.OnInitReady += pErrCont => { pReported = pErrCont; evReady.Set(); };
        pChain.StartInit(new ImgChainInitParam { m_ImageChainName = "ImageFileSequence", m_ParamFilePath = TestChain.NewFolder() });

        Assert.True(evReady.WaitOne(10000));
        Assert.False(pReported.IsError());
        Assert.True(pChain.Initialized);
        pChain.DeInit();
    }
}
