/*
 * Tests the camera settings dialog and the USB camera selection dialog by driving their controls
 * directly. Through the chain's interfaces they check that each control change reaches the chain,
 * and that chain changes reach the controls. OpenSettings opens the dialog the way the host does
 * and then takes the dialog instance from the interface object's private field. Saved parameter
 * files are read back as XML by Sections. Dialogs opened through the interfaces are hidden at the
 * end of each test rather than disposed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using IxtaNor;
using LPKFIPBase;
using Xunit;

public class DialogTests
{
    /// <summary>
    /// Searches the whole control tree and casts the first control with that name; a missing name
    /// throws when indexing the empty result.
    /// </summary>
    static T Find<T>(Control pRoot, string strName) where T : Control => (T)pRoot.Controls.Find(strName, true)[0];

    // the host's main window, the dialogs' parent
    static readonly Form m_pHost = new Form();

    /// <summary>
    /// Opening through the interface creates or shows the dialog under the host form, and
    /// reflection then exposes that instance for direct control access.
    /// </summary>
    static GALDELIOCamCtrlDlg OpenSettings(TestChain t)
    {
        ICamCtrlSettingsDlg pSettings = t.Get<ICamCtrlSettingsDlg>();
        pSettings.OpenSettingsDlg(m_pHost);
        return TestChain.Field<GALDELIOCamCtrlDlg>(pSettings, "m_pDlg");
    }

    [Fact]
    public void TheSettingsDialogShowsTheCameraSetsItAndHidesOnClose()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            int nExposure = 0;
            bool bAuto = false;
            GALDELIOCamCtrlDlg pDlg = OpenSettings(t);

            Assert.True(pDlg.Visible);
            Assert.Equal("Exposure", Find<Label>(pDlg, "labelExposure").Text);
            // The dialog fills its controls from the camera when it opens, so it shows the default
            // exposure of 40.
            Assert.Equal(40, pDlg.m_numUpDownExposure.Value);
            // The frame grabber camera offers no white balance or colour gains, so those controls
            // stay disabled.
            Assert.False(pDlg.m_numUpDownWhiteBalance.Enabled);
            Assert.False(pDlg.m_numUpDownGainRed.Enabled);

            // Changing the up-down value writes to the camera straight away, with no apply step.
            pDlg.m_numUpDownExposure.Value = 60;
            t.Chain.GetExposure(ref nExposure, ref bAuto);
            Assert.Equal(60, nExposure);

            // Closing only hides the dialog, so reopening through the interface shows the same
            // instance again.
            pDlg.Close();
            Assert.False(pDlg.Visible);
            t.Get<ICamCtrlSettingsDlg>().OpenSettingsDlg(m_pHost);
            Assert.True(pDlg.Visible);
            pDlg.Hide();
        }
    }

    [Fact]
    public void ADialogBuiltWithAnOwnerShowsTheMirrorMode()
    {
        using (TestChain t = new TestChain("MainCamera"))
        using (GALDELIOCamCtrlDlg pDlg = new GALDELIOCamCtrlDlg(m_pHost, t.Chain, t.Get<IAnalogGrabberSettings>(), t.Chain.Calibration, t.Chain))
        {
            t.Chain.MirrorAndRotate = 7;
            // The dialog does not follow chain changes by itself; UpdateCamControls copies them
            // into the controls, and combo index 7 equals mode 7.
            pDlg.UpdateCamControls();

            Assert.Equal(7, pDlg.m_comboBoxMirrorRotate.SelectedIndex);
        }
    }

    [Fact]
    public void PickingASetInTheComboBoxActivatesIt()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            CImgChainParams pBright = t.Chain[t.Chain.ActKey];
            pBright.ParamSet.nExposure = 90;
            t.Chain.AddParamSet("Bright", pBright);
            GALDELIOCamCtrlDlg pDlg = OpenSettings(t);

            pDlg.m_comboBoxParamSet.SelectedIndex = pDlg.m_comboBoxParamSet.FindStringExact("Bright");
            // WinForms raises SelectionChangeCommitted only on user input, not when SelectedIndex
            // is set in code, so the protected raiser is invoked by reflection.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pDlg.m_comboBoxParamSet, new object[] { EventArgs.Empty });

            Assert.Equal("Bright", t.Chain.ActKey);
            Assert.Equal(90, pDlg.m_numUpDownExposure.Value);
            pDlg.Hide();
        }
    }

    [Fact]
    public void TheParamSetButtonsSaveOneOrAllSetsAndLoadThemAllBack()
    {
        // A fresh folder means the parameter file holds only what this test writes.
        string strFolder = TestChain.NewFolder();

        using (TestChain t = new TestChain("MainCamera", strFolder))
        {
            string strFile = Path.Combine(strFolder, t.Chain.ParamFileName);
            CImgChainParams pBright = t.Chain[t.Chain.ActKey];
            pBright.ParamSet.nExposure = 90;
            t.Chain.AddParamSet("Bright", pBright);
            GALDELIOCamCtrlDlg pDlg = OpenSettings(t);

            pDlg.m_comboBoxParamSet.SelectedIndex = pDlg.m_comboBoxParamSet.FindStringExact("Bright");
            Find<Button>(pDlg, "m_btnSaveParamSet").PerformClick();
            // Saving one set writes one XML section named from the chain name and the set key.
            Assert.Equal(new[] { "MainCamera_Bright" }, Sections(strFile));

            Find<Button>(pDlg, "m_btnSaveAllParamSets").PerformClick();
            // The sections are sorted because the test does not depend on their order in the file.
            Assert.Equal(new[] { "MainCamera_Bright", "MainCamera_Default" }, Sections(strFile).OrderBy(strName => strName));

            // The in-memory Bright set is changed to 5, so seeing 90 after loading proves the
            // file's values replaced it.
            pBright.ParamSet.nExposure = 5;
            t.Chain["Bright"] = pBright;
            Find<Button>(pDlg, "m_btnLoadAllParamSets").PerformClick();
            Assert.Equal(2, t.Chain.NumParamSets);
            Assert.Equal(90, t.Chain["Bright"].ParamSet.nExposure);
            // Loading all sets also refills the set combo box.
            Assert.Equal(2, pDlg.m_comboBoxParamSet.Items.Count);
            pDlg.Hide();
        }
    }

    /// <summary>
    /// Returns the names of the root element's children, one per saved chain and set.
    /// </summary>
    static string[] Sections(string strFile)
    {
        XmlDocument oDoc = new XmlDocument();
        oDoc.Load(strFile);
        return oDoc.DocumentElement.ChildNodes.Cast<XmlNode>().Select(oNode => oNode.Name).ToArray();
    }

    [Fact]
    public void TheCalibrateButtonCalibratesThroughTheChainsCalibration()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            GALDELIOCamCtrlDlg pDlg = OpenSettings(t);

            // These are the same grid values as in the calibration test, so the expected X factor
            // is again 0.1.
            Find<NumericUpDown>(pDlg, "numUpDownCalibDistX").Value = 2;
            Find<NumericUpDown>(pDlg, "numUpDownCalibCountX").Value = 33;
            Find<NumericUpDown>(pDlg, "numUpDownCalibDistY").Value = 1.5m;
            Find<NumericUpDown>(pDlg, "numUpDownCalibCountY").Value = 25;
            Find<Button>(pDlg, "m_btnCalibrate").PerformClick();

            Assert.Equal(0.1, t.Chain.Calibration.CalibrationData.fFactorX, 9);
            // The text box shows the factor formatted with plain ToString in the current culture.
            Assert.Equal(t.Chain.Calibration.CalibrationData.fFactorX.ToString(), pDlg.m_textBoxCalibX.Text);
            Assert.Empty(t.Errors);
            pDlg.Hide();
        }
    }

    [Fact]
    public void AUsbCameraIsSelectedForOneImageChainOnly()
    {
        // Both chains see the same two USB devices, so the second chain's choice can clash with
        // the first.
        using (TestChain tFree = new TestChain("WebCamera2"))
        using (TestChain tOther = new TestChain("WebCamera"))
        {
            IDirectShowCamInfo pInfo = tFree.Get<IDirectShowCamInfo>();
            pInfo.OpenCamSelectDlg(m_pHost);
            GALDELIOSelectDSCamDlg pDlg = TestChain.Field<GALDELIOSelectDSCamDlg>(pInfo, "m_pDlg");
            ComboBox pCameras = Find<ComboBox>(pDlg, "comboBoxDSCamFriendlyNames");

            Assert.Equal(2, pCameras.Items.Count);
            Assert.Equal("No camera selected", pDlg.labelCamSelected.Text);

            // Index 1 is the second device, and the selection takes effect on the button click,
            // not on the combo change.
            pCameras.SelectedIndex = 1;
            Find<Button>(pDlg, "buttonSelect").PerformClick();
            Assert.True(pInfo.IsCamSelected());
            Assert.Equal("USB Video Device #2", pInfo.ActFriendlyName);
            pDlg.Hide();

            IDirectShowCamInfo pOtherInfo = tOther.Get<IDirectShowCamInfo>();
            pOtherInfo.OpenCamSelectDlg(m_pHost);
            GALDELIOSelectDSCamDlg pOtherDlg = TestChain.Field<GALDELIOSelectDSCamDlg>(pOtherInfo, "m_pDlg");
            // Index 1 holds a device the first chain already holds, so this chain ends on device
            // #1 and an access error is reported.
            Find<ComboBox>(pOtherDlg, "comboBoxDSCamFriendlyNames").SelectedIndex = 1;
            Find<Button>(pOtherDlg, "buttonSelect").PerformClick();
            Assert.Equal("USB Video Device #1", pOtherInfo.ActFriendlyName);
            Assert.True(tOther.Reported(IImgChainErrors.CAMCTRL_ERROR_ACCESS));
            pOtherDlg.Hide();
        }
    }

    [Fact]
    public unsafe void TheThirdPartyCameraShowsItsOwnSettingsDialog()
    {
        using (TestChain t = new TestChain("ThirdPartyCamera"))
        {
            // The third-party camera brings its own dialog, opened here with no owner window.
            t.Get<ICamCtrlSettingsDlg>().OpenSettingsDlg(null);

            // The native side is asked by chain name whether its settings dialog is shown.
            Assert.True(NativeHal.CameraControlIsSettingsDlgShown(
                NativeHal.CameraControlContainerGetByName(NativeHal.GetCameraControlContainer(), "ThirdPartyCamera")));
        }
    }
}
