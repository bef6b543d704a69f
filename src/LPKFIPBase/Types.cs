using System.Runtime.InteropServices;

namespace LPKFIPBase
{
    /// <summary>
    /// Calibration of an image chain: world units per pixel, shift and angle
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TCalibData
    {
        public double fAngle;
        public double fFactorX;
        public double fFactorY;
        public double fShiftX;
        public double fShiftY;
        public double fAngleOffset;
    }

    /// <summary>
    /// One camera parameter set of an image chain; ROI right and bottom are inclusive
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TImgChainParams
    {
        public double fFrameRate;
        public double fAperture;
        public double fLighting;
        public int nAcqMode;
        public int nDigitalGain;
        public int nGainMaster;
        public int nBrightness;
        public int nContrast;
        public int nExposure;
        public int nExposureAuto;
        public int nWhiteBalance;
        public int nWhiteBalanceAuto;
        public int nBlCompOffset;
        public int nBlCompEnable;
        public int nSharpness;
        public int nGammaCorr;
        public int nGainRed;
        public int nGainGreen;
        public int nGainBlue;
        public int nMirrorAndRotate;
        public int nROI_l;
        public int nROI_t;
        public int nROI_r;
        public int nROI_b;
        public TCalibData calibData;
    }

    /// <summary>
    /// Gain of the three colour channels
    /// </summary>
    public struct IPRGB
    {
        public int red;
        public int green;
        public int blue;
    }

    /// <summary>
    /// A point in double coordinates
    /// </summary>
    public struct IPDblPoint
    {
        public double x;
        public double y;
    }

    /// <summary>
    /// Region of interest in pixels and the size of the full image
    /// </summary>
    public struct TImgROI
    {
        public int nOffsX;
        public int nOffsY;
        public int nROIWidth;
        public int nROIHeight;
        public int nWidth;
        public int nHeight;
    }

    /// <summary>
    /// Holds one TImgChainParams block
    /// </summary>
    public class CImgChainParams : TalteVio.ILPKFParamSet<TImgChainParams>
    {
        private TImgChainParams m_tParamSet;

        /// <summary>
        /// A block with the identity calibration
        /// </summary>
        public CImgChainParams()
        {
            m_tParamSet.calibData.fFactorX = 1.0;
            m_tParamSet.calibData.fFactorY = 1.0;
        }

        /// <summary>The block itself</summary>
        public ref TImgChainParams ParamSet
        {
            get { return ref m_tParamSet; }
        }
    }

    /// <summary>
    /// Init data of an image chain, read from the host's plug-in configuration
    /// </summary>
    public class ImgChainInitParam
    {
        /// <summary>Name of the image chain in the camera configuration</summary>
        public string m_ImageChainName;
        /// <summary>Folder of the chain's CamParams.xml</summary>
        public string m_ParamFilePath;
    }
}
