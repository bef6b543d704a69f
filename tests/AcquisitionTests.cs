/*
 * Tests that drive named image chains of the simulated configuration through TestChain, covering
 * single and asynchronous snaps, integration of several frames, continuous acquisition,
 * unplugging, frame-drop counting and file-grabber pacing. Each test subscribes handlers before
 * starting work and waits on events with timeouts, so a hung acquisition fails the test instead of
 * blocking it. The frame sizes asserted here come from SimSystem.InitConfig: MainCamera is 640x480
 * mono8, WebCamera 320x240 RGB24.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using LPKFIPBase;
using Xunit;

public class AcquisitionTests
{
    /// <summary>
    /// Copies the frame out of unmanaged memory so later asserts compare pixel values taken at this
    /// moment, not a pointer whose content may change.
    /// </summary>
    static byte[] Copy(IntPtr pImg, int nBytes)
    {
        byte[] abImg = new byte[nBytes];
        Marshal.Copy(pImg, abImg, 0, nBytes);
        return abImg;
    }

    [Fact]
    public void SnapMirrorsTheFrameOnlyWhenPreprocessing()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            t.Chain.MirrorAndRotate = 1;

            // With one byte per mono8 pixel, 640 bytes is exactly the first row of a
            // 640-pixel-wide frame.
            byte[] abRaw = Copy(t.Chain.Snap(false, false), 640);
            byte[] abMirrored = Copy(t.Chain.Snap(true, false), 640);

            // consecutive frames differ by the same amount in every pixel
            int[] anToMirror = Enumerable.Range(0, 640).Select(x => abMirrored[x] - abRaw[639 - x]).Distinct().ToArray();
            // A single constant difference to the reversed row proves the mirror; more than one
            // difference to the unreversed row proves the frame was not merely left as it was.
            int[] anToSame = Enumerable.Range(0, 640).Select(x => abMirrored[x] - abRaw[x]).Distinct().ToArray();
            Assert.Single(anToMirror);
            Assert.True(anToSame.Length > 1);
        }
    }

    [Fact]
    public void SnapAsyncRaisesOnSnapReadyAndWaitForSnapReturnsTheFrameButNoneAfterAFailedSnap()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            IntPtr pReady = IntPtr.Zero;
            int[] anFormat = null;
            IErrorContainer pErrCont = null;

            t.Chain.OnSnapReady += (pImg, nWidth, nHeight, nBpp, eMode, pErrs) =>
            {
                pReady = pImg;
                anFormat = new[] { nWidth, nHeight, nBpp, (int)eMode };
                pErrCont = pErrs;
            };

            // SnapAsync only starts the snap; WaitForSnap blocks for the frame, which must be the
            // same pointer OnSnapReady received.
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.SnapAsync(false));
            IntPtr pFrame = t.Chain.WaitForSnap(false);

            Assert.NotEqual(IntPtr.Zero, pFrame);
            Assert.Equal(pFrame, pReady);
            // 3 bytes per pixel matches the RGB24 mode of the WebCamera chain.
            Assert.Equal(new[] { 320, 240, 3, (int)IImgAcquisition.EImgChainColorMode.IC_COL_MODE_RGB24 }, anFormat);
            Assert.Empty(pErrCont);

            NativeHal.DeviceUnplug("WebCamera");
            // After the unplug both calls must fail, and WaitForSnap must return zero rather than
            // a frame left over from the first snap.
            Assert.NotEqual(IImgChainErrors.CAMCTRL_NOERR, t.Chain.SnapAsync(false));
            Assert.Equal(IntPtr.Zero, t.Chain.WaitForSnap(false));
        }
    }

    [Fact]
    public void ASnapRightAfterOnSnapReadyGetsItsFrameAndOneFromTheHandlerIsBusy()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            // An AutoResetEvent makes each loop pass wait for its own OnSnapReady rather than one
            // raised earlier.
            AutoResetEvent evReady = new AutoResetEvent(false);
            int nFromHandler = -1;

            t.Chain.OnSnapReady += (pImg, nWidth, nHeight, nBpp, eMode, pErrs) =>
            {
                // Only the first handler call snaps; it runs while the current snap is still being
                // delivered, so it is expected to be refused as busy, while the next snap from the
                // loop must still succeed.
                if (nFromHandler == -1)
                    nFromHandler = t.Chain.SnapAsync(false);
                evReady.Set();
            };

            // a lost snap was rare: snap again at once, many times
            for (int i = 0; i < 20; i++)
            {
                Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.SnapAsync(false));
                Assert.True(evReady.WaitOne(2000));
            }

            Assert.Equal(IImgChainErrors.IMGGRAB_ERROR_BUSY, nFromHandler);
            Assert.True(t.Reported(IImgChainErrors.IMGGRAB_ERROR_BUSY));
        }
    }

    [Fact]
    public void SnapNAndIntegrateAveragesTheFramesAndRefusesASecondStart()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            ManualResetEvent evReady = new ManualResetEvent(false);
            ManualResetEvent evSecondStarted = new ManualResetEvent(false);
            byte[] abIntegrated = null;
            IErrorContainer pBusy = null;

            // the simulated frames repeat every four frames, so any four have the same average
            int[] anSum = new int[640 * 480];
            for (int i = 0; i < 4; i++)
            {
                byte[] abFrame = Copy(t.Chain.Snap(false, false), anSum.Length);
                for (int j = 0; j < anSum.Length; j++)
                    anSum[j] += abFrame[j];
            }

            t.Chain.OnSnapNAndIntegrateReady += (pImg, nWidth, nHeight, nBpp, eMode, pErrs) =>
            {
                abIntegrated = Copy(pImg, nWidth * nHeight * nBpp);
                // Blocking the handler until the second start has been attempted keeps the first
                // integration running, so the second start is certain to overlap it.
                evSecondStarted.WaitOne(10000);
                evReady.Set();
            };
            // The refused second start reports its busy error through OnSnapReady's error
            // container, not through a return value.
            t.Chain.OnSnapReady += (pImg, nWidth, nHeight, nBpp, eMode, pErrs) => pBusy = pErrs;

            t.Chain.StartSnapNAndIntegrate(4, false);
            t.Chain.StartSnapNAndIntegrate(4, false);
            evSecondStarted.Set();

            Assert.True(evReady.WaitOne(10000));
            Assert.Equal(IImgChainErrors.IMGGRAB_ERROR_BUSY, pBusy.Single().ErrCode);
            // (n + 2) / 4 is the rounded average of four bytes, e.g. a sum of 10 gives 3 and a sum
            // of 9 gives 2.
            Assert.Equal(anSum.Select(n => (byte)((n + 2) / 4)), abIntegrated);
        }
    }

    [Fact]
    public void ContinuousAcquisitionHandsTheHandlerItsFrameReportsMissedFramesRefusesSnapAndEndsFree()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            CountdownEvent evFrames = new CountdownEvent(3);
            List<IntPtr> lstFrames = new List<IntPtr>();
            List<IImgAcquisition.EAcqState> lstStates = new List<IImgAcquisition.EAcqState>();
            int nMissed = 0;

            // slower than the camera's 25 frames a second, so frames are missed
            t.Chain.OnContinousAcqFrameReady += pAcq =>
            {
                // After three frames the handler returns at once, so the later frames add no
                // entries and no delay.
                if (evFrames.IsSet)
                    return;
                lstFrames.Add(pAcq.GetLastBufferSynced(500, false));
                // Sleeping 100 ms per frame against the camera's 40 ms frame interval at 25 fps
                // forces missed frames.
                Thread.Sleep(100);
                evFrames.Signal();
            };
            t.Chain.OnContinousAcqFrameReadyMissedFrames += nFrames => nMissed += nFrames;
            t.Chain.OnAcqStateChanged += eState => lstStates.Add(eState);

            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.StartContinousAcq());
            Assert.True(evFrames.Wait(5000));
            Assert.DoesNotContain(IntPtr.Zero, lstFrames);
            Assert.False(t.Reported(IImgChainErrors.IMGGRAB_TIMEOUT));
            Assert.True(nMissed > 0);
            Assert.NotEqual(IntPtr.Zero, t.Chain.GetLastBufferSynced(1000, true));

            // A single snap while continuous acquisition runs returns zero and is reported as an
            // error.
            Assert.Equal(IntPtr.Zero, t.Chain.Snap(false, false));
            Assert.True(t.Reported(IImgChainErrors.IMGGRAB_ERROR_CONTSNAP_RUNNING_DURING_SINGLE_SNAP));

            t.Chain.StopContinousAcq();
            Assert.False(t.Chain.ContinousAcqRuns);
            Assert.Equal(new[] { IImgAcquisition.EAcqState.ACQ_CONTINOUS, IImgAcquisition.EAcqState.ACQ_FREE }, lstStates.ToArray());
        }
    }

    [Fact]
    public void UnpluggingDuringContinuousAcquisitionReportsTheLostConnectionAndEndsFree()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            List<IImgAcquisition.EAcqState> lstStates = new List<IImgAcquisition.EAcqState>();

            t.Chain.OnAcqStateChanged += eState => lstStates.Add(eState);
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.StartContinousAcq());

            Assert.Equal(NativeHal.HAL_NOERR, NativeHal.DeviceUnplug("MainCamera"));

            Assert.True(t.Chain.CameraDisconnected);
            Assert.True(t.Reported(IImgChainErrors.IMGGRAB_CONNECTION_LOST));
            Assert.False(t.Chain.ContinousAcqRuns);
            Assert.Equal(new[] { IImgAcquisition.EAcqState.ACQ_CONTINOUS, IImgAcquisition.EAcqState.ACQ_FREE }, lstStates.ToArray());
        }
    }

    [Fact]
    public void FramesNobodyFetchesAreCountedAsDroppedUntilReset()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            IFramedropCounting pCounting = t.Get<IFramedropCounting>();

            // MainCamera is created with FrameDropSupported set in InitConfig.
            Assert.True(pCounting.IsFrameDropCountingSupported);
            pCounting.FrameDropCountingEnabled = true;
            t.Chain.StartContinousAcq();
            // SpinUntil also returns after its timeout, so the assert below is what checks that
            // two drops were counted.
            SpinWait.SpinUntil(() => pCounting.FrameDropCount >= 2, 5000);
            t.Chain.StopContinousAcq();

            Assert.True(pCounting.FrameDropCount >= 2);
            pCounting.ResetFrameDropCount();
            Assert.Equal(0u, pCounting.FrameDropCount);
        }
    }

    [Fact]
    public void TheLoadIntervalPacesTheFileGrabber()
    {
        using (TestChain t = new TestChain("ImageFileSequence"))
        {
            IFileGrabControl pFileGrab = t.Get<IFileGrabControl>();

            pFileGrab.LoadIntervall = 1000;
            Assert.Equal(1000u, pFileGrab.LoadIntervall);

            t.Chain.StartContinousAcq();
            Thread.Sleep(1500);
            t.Chain.StopContinousAcq();
            // With an interval of 1000 and 1500 ms of acquisition, one or two frames can load,
            // depending on whether the first loads at start.
            Assert.InRange(t.Chain.LastFrameNumber, 1u, 2u);
        }
    }
}
