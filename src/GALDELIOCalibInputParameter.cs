using LPKFIPBase;

/// <summary>
/// Input of a calibration: the grid of the calibration plate and the image chain to grab it from
/// </summary>
public class GALDELIOCalibInputParameter
{
    /// <summary>Grid distances X/Y, mark counts X/Y and angle offset</summary>
    public BACalibInputData m_tCalibInput;

    /// <summary>The image chain that grabs the calibration image</summary>
    public IImgChain m_pImgChain;

    public GALDELIOCalibInputParameter(IImgChain pImgChain, BACalibInputData tCalibInput)
    {
        m_pImgChain = pImgChain;
        m_tCalibInput = tCalibInput;
    }
}
