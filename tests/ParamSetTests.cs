/*
 * Tests how parameter sets are added, saved, removed and loaded again from the parameter file in a
 * chain's folder. Several tests create chains on a shared folder, so a later chain starts from
 * what an earlier one saved. Keys are checked for existence, and chains that share one file keep
 * each other's sections.
 */
using System.IO;
using LPKFIPBase;
using Xunit;

public class ParamSetTests
{
    [Fact]
    public void ASavedSetIsLoadedByANewChainOnTheSameFolder()
    {
        string strFolder = TestChain.NewFolder();

        using (TestChain t = new TestChain("MainCamera", strFolder))
        {
            // The active set is copied under a new key, and the exposure then changes only in that
            // set.
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.AddParamSet("Low light", t.Chain[t.Chain.ActKey]));
            t.Chain.ActivateParams("Low light");
            t.Chain.SetExposure(12, false);
            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.SaveParams("Low light"));
        }

        using (TestChain t = new TestChain("MainCamera", strFolder))
        {
            int nExposure = 0;
            bool bAuto = false;

            // A chain that starts on a folder with a saved file loads only the sets in it, without
            // an added Default, and activates the saved one.
            Assert.Equal(1, t.Chain.NumParamSets);
            Assert.Equal("Low light", t.Chain.ActKey);
            Assert.Equal(12, t.Chain["Low light"].ParamSet.nExposure);
            t.Chain.GetExposure(ref nExposure, ref bAuto);
            Assert.Equal(12, nExposure);
        }
    }

    [Fact]
    public void SaveAllThenInitializeGivesBackEverySet()
    {
        using (TestChain t = new TestChain("WebCamera"))
        {
            int nCount = 0;

            t.Chain.AddDefaultParamSet("A");
            t.Chain.AddDefaultParamSet("B");
            t.Chain.ActivateParams("B");
            // Adding sets changes memory only; no file exists until a save.
            Assert.False(File.Exists(Path.Combine(t.Chain.ParamFilePath, t.Chain.ParamFileName)));

            Assert.Equal(IImgChainErrors.CAMCTRL_NOERR, t.Chain.SaveAllParams());
            t.Chain.RemoveAllParams();
            Assert.Equal(0, t.Chain.NumParamSets);

            // InitializeParamSets loads all three saved sets (Default, A and B), counts them and
            // returns the key that was active when they were saved.
            Assert.Equal("B", t.Chain.InitializeParamSets(ref nCount));
            Assert.Equal(3, nCount);
            Assert.Equal(3, t.Chain.NumParamSets);
        }
    }

    [Fact]
    public void UnknownKeysAndExistingKeysAreRefused()
    {
        using (TestChain t = new TestChain("MainCamera"))
        {
            Assert.Equal(IImgChainErrors.CAMCTRL_INVALID_PARAMETER, t.Chain.LoadParams("Unknown"));
            Assert.Equal(IImgChainErrors.CAMCTRL_INVALID_PARAMETER, t.Chain.ActivateParams("Unknown"));
            // Adding under an existing key is refused, even with a new empty set.
            Assert.NotEqual(IImgChainErrors.CAMCTRL_NOERR, t.Chain.AddParamSet("Default", new CImgChainParams()));
            Assert.Null(t.Chain.get_ParamClass("Unknown"));
            Assert.Equal(1, t.Chain.NumParamSets);
        }
    }

    [Fact]
    public void AnotherChainsSetsSurviveASave()
    {
        string strFolder = TestChain.NewFolder();

        // Both chains write to the same CamParams file in one folder.
        using (TestChain tWeb = new TestChain("WebCamera", strFolder))
        using (TestChain tMain = new TestChain("MainCamera", strFolder))
        {
            tWeb.Chain.SetSharpness(7);
            tWeb.Chain.SaveAllParams();
            // MainCamera saves second, so this save must keep WebCamera's sections intact.
            tMain.Chain.SaveAllParams();
        }

        using (TestChain tWeb = new TestChain("WebCamera", strFolder))
        {
            Assert.Equal(7, tWeb.Chain[tWeb.Chain.ActKey].ParamSet.nSharpness);
        }
    }
}
