/*
 * Tests how the chain's calibration fills its calibration data, the active parameter set and the
 * ROI in world units. Grid builds the grid input that each test passes to Calibrate. The WebCamera
 * test calibrates through a CalibrationRequest handler. The MainCamera test calibrates from the
 * grid geometry alone.
 */
using LPKFIPBase;
using Xunit;

public class CalibrationTests
{
    /// <summary>
    /// Marks are 2.0 apart in X and 1.5 in Y, with an angle offset of 0.5; only the mark counts
    /// change between calls.
    /// </summary>
    static GALDELIOCalibInputParameter Grid(IImgChain pChain, int nMarksX, int nMarksY)
    {
        return new GALDELIOCalibInputParameter(pChain, new BACalibInputData
        {
            fGridDistX = 2.0, fGridDistY = 1.5, nMarkCountX = nMarksX, nMarkCountY = nMarksY, fAngleOffset = 0.5
        });
    }

    [Fact]
    public void TheHostsCalibrationLandsInCalibrationDataTheActiveSetAndOnCalibrationChanged()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            IImgCalibration pCalib = t.Chain.Calibration;
            TCalibData tChanged = new TCalibData();
            TCalibData tData = pCalib.CalibrationData;

            // With no CalibrationRequest handler attached yet, the WebCamera calibration refuses
            // to calibrate and reports not-initialized.
            Assert.Equal(IImgChainErrors.CAMCTRL_NOT_INITIALIZED, pCalib.Calibrate(ref tData, Grid(t.Chain, 2, 2)));

            pCalib.OnCalibrationChanged += (ref TCalibData tNew) => tChanged = tNew;
            pCalib.CalibrationRequest += (ref TCalibData tCalib, object oInput) =>
            {
                // The handler writes into the ref struct, so 2.0 / 100 = 0.02 becomes fFactorX,
                // and the next asserts expect it in three places.
                tCalib.fFactorX = ((GALDELIOCalibInputParameter)oInput).m_tCalibInput.fGridDistX / 100;
                tCalib.fFactorY = 0.03;
                return IImgChainErrors.CAMCTRL_NOERR;
            };

            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, pCalib.Calibrate(ref tData, Grid(t.Chain, 2, 2)));
            Assert.Equal(0.02, pCalib.CalibrationData.fFactorX);
            // The Y factor is read from the active parameter set, so calibration also writes into
            // the set named by ActKey.
            Assert.Equal(0.03, t.Chain[t.Chain.ActKey].ParamSet.calibData.fFactorY);
            Assert.Equal(0.02, tChanged.fFactorX);
        }
    }

    [Fact]
    public void TheMilCalibrationComputesTheFactorsFromTheGrid()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            IImgCalibration pCalib = t.Chain.Calibration;
            TCalibData tData = new TCalibData();
            double fOffsX = 0, fOffsY = 0, fSizeX = 0, fSizeY = 0;

            // One mark column gives no spacing to measure in X, so the grid is refused.
            Assert.Equal(IImgChainErrors.CAMCTRL_INVALID_PARAMETER, pCalib.Calibrate(ref tData, Grid(t.Chain, 1, 25)));

            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, pCalib.Calibrate(ref tData, Grid(t.Chain, 33, 25)));
            // The expected factors agree with 32 gaps × 2.0 = 64 over a 640-pixel width and 24
            // gaps × 1.5 = 36 over 480 pixels.
            Assert.Equal(0.1, tData.fFactorX, 9);
            Assert.Equal(0.075, pCalib.CalibrationData.fFactorY, 9);
            Assert.Equal(0.5, tData.fAngle);

            t.Chain.GetROI_WorldCoord(ref fOffsX, ref fOffsY, ref fSizeX, ref fSizeY);
            // The full 640×480 ROI times the new factors gives 64 by 36 world units, so the ROI
            // conversion uses the fresh calibration.
            Assert.Equal(64.0, fSizeX, 9);
            Assert.Equal(36.0, fSizeY, 9);
        }
    }
}
