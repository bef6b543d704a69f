/*
 * Tests that camera parameter setters reach both the camera and the active parameter set. They
 * also check that refused values leave the earlier state in place, and that activating a set
 * pushes its values back to the camera. Each test starts a fresh chain through TestChain and reads
 * results back through getters, the active set (Chain[ActKey]) or the errors reported through
 * OnImgChainError.
 */
using LPKFIPBase;
using Xunit;

public class CameraParameterTests
{
    [Fact]
    public void ExposureReachesTheCameraAndTheActiveSet()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            int nExposure = 0;
            bool bAuto = false;

            // The auto flag is passed as a bool but stored in the set as the int nExposureAuto,
            // where true becomes 1.
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.SetExposure(77, true));

            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.GetExposure(ref nExposure, ref bAuto));
            Assert.Equal(77, nExposure);
            Assert.True(bAuto);
            Assert.Equal(77, t.Chain[t.Chain.ActKey].ParamSet.nExposure);
            Assert.Equal(1, t.Chain[t.Chain.ActKey].ParamSet.nExposureAuto);
        }
    }

    [Fact]
    public void UnsupportedOrOutOfRangeValuesAreRefused()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            int nValue = 0;
            bool bAuto = false;

            // The WebCamera has no A/D gain, so reading the digital gain must fail.
            Assert.False(t.Get<IAnalogGrabberSettings>().ADGainSupported);
            Assert.NotEqual(IImgChainErrors.CAMCTRL_NOERR, t.Chain.GetDigitalGain(ref nValue));
            // 500 is outside the exposure range, and the assert after it shows the default
            // exposure of 50 is left unchanged.
            Assert.Equal(IImgChainErrors.CAMCTRL_INVALID_PARAMETER, t.Chain.SetExposure(500, false));

            t.Chain.GetExposure(ref nValue, ref bAuto);
            Assert.Equal(50, nValue);
        }
    }

    [Fact]
    public void AnalogGainReachesTheGrabberAndTheActiveSet()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            IAnalogGrabberSettings pAnalog = t.Get<IAnalogGrabberSettings>();

            // The A/D offset is stored as nBrightness and the gain as nGainMaster in the active
            // set.
            pAnalog.ADGain = 33;
            pAnalog.ADOffset = 44;

            Assert.Equal(33, pAnalog.ADGain);
            Assert.Equal(33, t.Chain[t.Chain.ActKey].ParamSet.nGainMaster);
            Assert.Equal(44, t.Chain[t.Chain.ActKey].ParamSet.nBrightness);
        }
    }

    [Fact]
    public void RoiRoundTripsInPixelsAndInWorldCoordinates()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            int nOffsX = 0, nOffsY = 0, nSizeX = 0, nSizeY = 0;
            double fOffsX = 0, fOffsY = 0, fSizeX = 0, fSizeY = 0;

            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.SetROI(100, 50, 200, 100));
            t.Chain.GetROI(ref nOffsX, ref nOffsY, ref nSizeX, ref nSizeY);
            Assert.Equal(new[] { 100, 50, 200, 100 }, new[] { nOffsX, nOffsY, nSizeX, nSizeY });
            // The set keeps inclusive right and bottom edges: 100 + 200 − 1 = 299 and 50 + 100 − 1
            // = 149.
            Assert.Equal(299, t.Chain[t.Chain.ActKey].ParamSet.nROI_r);
            Assert.Equal(149, t.Chain[t.Chain.ActKey].ParamSet.nROI_b);

            // These factors are world units per pixel, so X converts as 40 / 0.5 = 80 offset and
            // 50 / 0.5 = 100 size; the Y size converts as 25 / 0.25 = 100.
            t.Chain.Calibration.SetCalibrationData(new TCalibData { fFactorX = 0.5, fFactorY = 0.25 });
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.SetROI_WorldCoord(40, 20, 50, 25));
            t.Chain.GetROI(ref nOffsX, ref nOffsY, ref nSizeX, ref nSizeY);
            Assert.Equal(new[] { 80, 40, 100, 100 }, new[] { nOffsX, nOffsY, nSizeX, nSizeY });

            t.Chain.GetROI_WorldCoord(ref fOffsX, ref fOffsY, ref fSizeX, ref fSizeY);
            // Converting the pixel ROI back gives exactly the world values that were set.
            Assert.Equal(new[] { 40.0, 20.0, 50.0, 25.0 }, new[] { fOffsX, fOffsY, fSizeX, fSizeY });
        }
    }

    [Fact]
    public void ARoiOutsideTheImageIsRefused()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            int nOffsX = 0, nOffsY = 0, nSizeX = 0, nSizeY = 0;

            // A width of 641 reaches one pixel past the 640-pixel image, so the whole ROI is
            // refused and the full 640×480 ROI remains.
            Assert.Equal(IImgChainErrors.CAMCTRL_INVALID_PARAMETER, t.Chain.SetROI(0, 0, 641, 480));

            t.Chain.GetROI(ref nOffsX, ref nOffsY, ref nSizeX, ref nSizeY);
            Assert.Equal(new[] { 0, 0, 640, 480 }, new[] { nOffsX, nOffsY, nSizeX, nSizeY });
            Assert.Equal(639, t.Chain[t.Chain.ActKey].ParamSet.nROI_r);
        }
    }

    [Fact]
    public void MirrorAndRotateIsSetReadAndKeptInRange()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            t.Chain.MirrorAndRotate = 4;
            Assert.Equal(4, t.Chain.MirrorAndRotate);
            Assert.Equal(4, t.Chain[t.Chain.ActKey].ParamSet.nMirrorAndRotate);

            // 8 is out of range, so the value stays 4 and the refusal reaches the host only
            // through OnImgChainError.
            t.Chain.MirrorAndRotate = 8;
            Assert.Equal(4, t.Chain.MirrorAndRotate);
            Assert.True(t.Reported(IImgChainErrors.CAMCTRL_INVALID_PARAMETER));
        }
    }

    [Fact]
    public void ActivatingAnotherSetAppliesItsValuesToTheCamera()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            int nExposure = 0;
            bool bAuto = false;
            // The test assumes that edits to pBright do not change Default: after Default is
            // activated again, its exposure is still 40.
            CImgChainParams pBright = t.Chain[t.Chain.ActKey];
            int nModes = 0;

            pBright.ParamSet.nExposure = 90;
            // A differing acquisition mode should raise OnAcqModeChanged during activation, which
            // nModes counts.
            pBright.ParamSet.nAcqMode = 1;
            t.Chain.OnAcqModeChanged += nMode => nModes++;
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.AddParamSet("Bright", pBright));

            // Activation applies the set to the camera and makes it the active key, so the
            // read-back exposure is 90.
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.ActivateParams("Bright"));
            t.Chain.GetExposure(ref nExposure, ref bAuto);
            Assert.Equal(90, nExposure);
            Assert.Equal("Bright", t.Chain.ActKey);
            Assert.True(nModes > 0);

            t.Chain.ActivateParams("Default");
            t.Chain.GetExposure(ref nExposure, ref bAuto);
            Assert.Equal(40, nExposure);
        }
    }
}
