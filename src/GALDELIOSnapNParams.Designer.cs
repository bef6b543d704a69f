using System.Runtime.InteropServices;

internal class GALDELIOSnapNParams
{
    public bool m_bDoPreProc;
    public int m_nImgCount;

    public GALDELIOSnapNParams()
    {
        this.m_bDoPreProc = false;
        this.m_nImgCount = 2;
    }

    public GALDELIOSnapNParams([MarshalAs(UnmanagedType.U1)] bool bDoPreProc, int nImgCount)
    {
        this.m_bDoPreProc = bDoPreProc;
        this.m_nImgCount = nImgCount;
    }
}
