/*
 * Takes a role name from the first argument (default MainCamera) and an optional instance index
 * from the second. It uses the matching reader from m_mapReaders to produce init data, then passes
 * that data to a new GALDELIOImgChain. A failure while reading ends the program with exit code 1
 * before any chain exists. Errors during or after Init reach the console through PrintErrors. The
 * window runs only when the chain reports Initialized, and DeInit follows either way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LPKFIPBase;

/// <summary>
/// The host's part: reads the init data of one role from the plug-in configuration, starts the
/// image chain and shows a main window that opens the camera settings and snaps frames.
/// Usage: Example.exe [role [instance index]]
/// </summary>
static class Program
{
    /// <summary>
    /// Keys are the accepted role names, matched case-sensitively. The reader instances live for
    /// the whole run, so an instance index set on one stays on it.
    /// </summary>
    static readonly Dictionary<string, ImageChainInitXml> m_mapReaders = new Dictionary<string, ImageChainInitXml>
    {
        { "MainCamera", new MainCameraInitXml() },
        { "WebCamera", new WebCameraInitXml() },
        { "FiducialCamera", new FiducialCameraInitXml() },
        { "BoardmasterCamera", new BoardmasterCameraInitXml() },
        { "ProtomatCamera", new ProtomatCameraInitXml() },
        { "ImageFileSequence", new ImageFileSequenceInitXml() },
    };

    [STAThread]
    static int Main(string[] args)
    {
        string strRole = (args.Length > 0) ? args[0] : "MainCamera";
        ImageChainInitXml pReader;
        object oInitData;

        if (!m_mapReaders.TryGetValue(strRole, out pReader))
        {
            Console.WriteLine("Unknown role '{0}'; roles: {1}", strRole, string.Join(", ", m_mapReaders.Keys));
            return 1;
        }

        // The chain later takes its instance index from this reader, so an index given here
        // reaches both.
        if (args.Length > 1)
            pReader.InstanceIndex = int.Parse(args[1]);

        try
        {
            oInitData = pReader.Read();
        }
        catch (Exception ex)
        {
            Console.WriteLine("{0} {1}", ex.Message, (ex.InnerException != null) ? ex.InnerException.Message : "");
            return 1;
        }

        GALDELIOImgChain pChain = new GALDELIOImgChain();
        pChain.RoleName = strRole;
        pChain.InstanceIndex = pReader.InstanceIndex;
        pChain.OnInitReady += PrintErrors;
        pChain.OnImgChainError += PrintErrors;

        pChain.Init(oInitData);
        // Success is judged by Initialized, not by anything Init hands back; errors raised during
        // Init come through the OnInitReady handler.
        bool bStarted = pChain.Initialized;

        if (bStarted)
        {
            Console.WriteLine("Image chain '{0}' started for role {1}.", ((ImgChainInitParam)oInitData).m_ImageChainName, strRole);
            Application.Run(MainWindow(pChain));
        }

        pChain.DeInit();
        return bStarted ? 0 : 1;
    }

    static void PrintErrors(IErrorContainer pErrCont)
    {
        foreach (IError pErr in pErrCont)
            Console.WriteLine("{0} {1}: {2}", pErr.Level, pErr.ErrCode, pErr.Message);
    }

    static Form MainWindow(GALDELIOImgChain pChain)
    {
        Form pForm = new Form { Text = "Example host - " + pChain.RoleName, ClientSize = new Size(660, 560) };
        PictureBox pPicture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        Button pSettings = new Button { Text = "Camera settings...", Dock = DockStyle.Top, Height = 32 };
        Button pSnap = new Button { Text = "Snap", Dock = DockStyle.Top, Height = 32 };

        pSettings.Click += (s, e) => ((ICamCtrlSettingsDlg)pChain.GetInterface(typeof(ICamCtrlSettingsDlg))).OpenSettingsDlg(pForm);
        pSnap.Click += (s, e) =>
        {
            // The old image is disposed only after the picture box holds the new one, so the box
            // never paints a disposed image. A failed snap yields null and clears the picture.
            Image pOld = pPicture.Image;
            pPicture.Image = SnapBitmap(pChain);
            if (pOld != null)
                pOld.Dispose();
        };

        // Docked controls are laid out from the last added to the first. Settings therefore ends
        // up topmost, Snap sits below it, and the picture fills what remains.
        pForm.Controls.Add(pPicture);
        pForm.Controls.Add(pSnap);
        pForm.Controls.Add(pSettings);
        return pForm;
    }

    /// <summary>A raw frame of the chain as a bitmap, null when the snap failed</summary>
    static unsafe Bitmap SnapBitmap(GALDELIOImgChain pChain)
    {
        int nOffsX = 0, nOffsY = 0, nWidth = 0, nHeight = 0;
        int nBytesPerPixel = pChain.BytesPerPixel;
        IntPtr pImg = pChain.Snap(false, false);

        if (pImg == IntPtr.Zero)
            return null;

        pChain.GetGrabRect(ref nOffsX, ref nOffsY, ref nWidth, ref nHeight);
        Bitmap pBitmap = new Bitmap(nWidth, nHeight, PixelFormat.Format24bppRgb);
        BitmapData pData = pBitmap.LockBits(new Rectangle(0, 0, nWidth, nHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);

        // grey frames fill all three channels; colour frames come as R,G,B and the bitmap holds B,G,R
        for (int y = 0; y < nHeight; y++)
        {
            // Source rows are packed with no padding, while bitmap rows are Stride bytes long. For
            // a 10-pixel RGB row that is 30 source bytes against a stride of 32.
            byte* pSrc = (byte*)pImg + y * nWidth * nBytesPerPixel;
            byte* pDst = (byte*)pData.Scan0 + y * pData.Stride;
            for (int x = 0; x < nWidth; x++, pSrc += nBytesPerPixel, pDst += 3)
            {
                // With 3 bytes per pixel the source indices are 2, 1, 0; with 1 byte per pixel all
                // three are 0.
                pDst[0] = pSrc[nBytesPerPixel - 1];
                pDst[1] = pSrc[nBytesPerPixel / 2];
                pDst[2] = pSrc[0];
            }
        }

        pBitmap.UnlockBits(pData);
        return pBitmap;
    }
}
