/*
 * Tests how a chain starts up, shuts down and starts again through Init, DeInit and StartInit. It
 * checks which optional interfaces each camera type offers, and how unknown names or wrong init
 * data are reported. Errors from start-up arrive through OnInitReady in TestChain.InitErrors, and
 * the asynchronous start is awaited with an event.
 */
using System;
using System.IO;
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
            // MainCamera is a frame grabber with two channels.
            Assert.Equal(2, t.Chain.NumChannels);
            Assert.NotNull(t.Get<IAnalogGrabberSettings>());
            Assert.NotNull(t.Get<ICamCtrlSettingsDlg>());
            Assert.NotNull(t.Get<IImgAcqMILHelper>());
            Assert.NotNull(t.Get<IFramedropCounting>());
            Assert.NotNull(t.Get<ITriggeredImgAcq>());
            Assert.NotNull(t.Get<IROI>());
            // A frame grabber chain uses the MIL calibration and has neither DirectShow nor file
            // grabbing.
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
            // An unknown chain name fails inside the grabber start and is reported through
            // OnInitReady; the chain is left uninitialised.
            Assert.True(t.InitErrors.IsError());
            Assert.Contains(t.InitErrors, pErr => pErr.ErrCode == IImgChainErrors.IMGGRAB_ERROR_INIT);
            Assert.False(t.Chain.Initialized);
        }

        // The init data is a string rather than ImgChainInitParam, so the reader error
        // INIT_DATA_INVALID is the first error.
        using (TestChain t = new TestChain(null, null, "MainCamera"))
        {
            Assert.Equal(IImagingInitDataReaderErrors.INIT_DATA_INVALID, t.InitErrors.First().ErrCode);
        }
    }

    [Fact]
    public void DeInitTakesTheChainDownAndAFollowingInitStartsItAgain()
    {
        string strFolder = TestChain.NewFolder();

        using (TestChain t = new TestChain("MainCamera", strFolder))
        {
            bool bReady = false;

            // DeInit raises OnReadyForEventRegistration, after which handlers can be registered
            // again.
            t.Chain.OnReadyForEventRegistration += () => bReady = true;
            t.Chain.DeInit();
            Assert.False(t.Chain.Initialized);
            Assert.True(bReady);

            // The same chain object can be initialised again on the same folder, and it then snaps
            // an image (a non-zero pointer).
            t.Chain.Init(new ImgChainInitParam { m_ImageChainName = "MainCamera", m_ParamFilePath = strFolder });
            Assert.False(t.InitErrors.IsError());
            Assert.True(t.Chain.Initialized);
            Assert.NotEqual(IntPtr.Zero, t.Chain.Snap(false, false));
        }
    }

    [Fact]
    public void ACutOffParameterFileStartsWithTheDefaultSetAndLeavesNoLockHeld()
    {
        string strFolder = TestChain.NewFolder();
        // The file stops in the middle of an element, so the XML cannot be parsed.
        File.WriteAllText(Path.Combine(strFolder, "CamParams.xml"), "<CamParams><MainCamera_Default><TImgChainParams><nExp");

        using (TestChain t = new TestChain("MainCamera", strFolder))
        using (TestChain tOther = new TestChain("WebCamera"))
        {
            // The broken file causes no start-up error; the chain simply starts with the Default
            // set alone.
            Assert.Empty(t.InitErrors);
            Assert.Equal(1, t.Chain.NumParamSets);
            Assert.Equal("Default", t.Chain.ActKey);

            // A second chain must still complete an asynchronous snap after the first chain failed
            // to parse its file.
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, tOther.Chain.SnapAsync(false));
            Assert.NotEqual(IntPtr.Zero, tOther.Chain.WaitForSnap(false));
        }
    }

    [Fact]
    public void StartInitReportsThroughOnInitReady()
    {
        // This test starts the chain without TestChain, so it calls DeInit itself.
        GALDELIOImgChain pChain = new GALDELIOImgChain();
        IErrorContainer pReported = null;
        ManualResetEvent evReady = new ManualResetEvent(false);

        pChain.OnInitReady += pErrCont => { pReported = pErrCont; evReady.Set(); };
        // StartInit returns at once, and OnInitReady fires later from the asynchronous start.
        pChain.StartInit(new ImgChainInitParam { m_ImageChainName = "ImageFileSequence", m_ParamFilePath = TestChain.NewFolder() });

        // Waits up to ten seconds for OnInitReady before checking the reported errors.
        Assert.True(evReady.WaitOne(10000));
        Assert.False(pReported.IsError());
        Assert.True(pChain.Initialized);
        pChain.DeInit();
    }
}
