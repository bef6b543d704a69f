using System;
using System.Runtime.InteropServices;
using LPKFIPBase;

namespace GALDELIOImg
{
    /// <summary>
    /// An image in unmanaged memory, freed on Dispose
    /// </summary>
    public class GALDELIOImage : IDisposable
    {
        internal GALDELIOImage(int nWidth, int nHeight, int nColorMode)
        {
            Width = nWidth;
            Height = nHeight;
            ColorMode = nColorMode;
            int nBytesPerPixel = (nColorMode == (int)IImgAcquisition.EImgChainColorMode.IC_COL_MODE_RGB24) ? 3 : 1;
            ImgBuffer = Marshal.AllocHGlobal(nWidth * nHeight * nBytesPerPixel);
        }

        ~GALDELIOImage()
        {
            Dispose();
        }

        /// <summary>The pixels, line by line</summary>
        public IntPtr ImgBuffer { get; private set; }
        /// <summary>Width in pixels</summary>
        public int Width { get; private set; }
        /// <summary>Height in pixels</summary>
        public int Height { get; private set; }
        /// <summary>IImgAcquisition.EImgChainColorMode of the pixels</summary>
        public int ColorMode { get; private set; }

        /// <summary>Frees the pixels</summary>
        public void Dispose()
        {
            if (ImgBuffer != IntPtr.Zero)
                Marshal.FreeHGlobal(ImgBuffer);
            ImgBuffer = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Creates images
    /// </summary>
    public static class GALDELIOCreateImage
    {
        /// <summary>A new image of the size and colour mode given</summary>
        public static GALDELIOImage CreateGALDELIOImage(int nWidth, int nHeight, int nColorMode)
        {
            return new GALDELIOImage(nWidth, nHeight, nColorMode);
        }
    }
}
