/*
 * Tests the init XML reader that turns the sample configuration into the chain's init parameters.
 * Read returns an object, which the tests cast to ImgChainInitParam. InstanceIndex chooses which
 * element is read: negative and zero read the plain role element, positive values read suffixed
 * elements. A missing element surfaces as an exception that wraps the dictionary lookup error.
 */
using System;
using System.Collections.Generic;
using LPKFIPBase;
using Xunit;

public class InitXmlReaderTests
{
    static MainCameraInitXml Reader(int nInstanceIndex)
    {
        // the sample configuration of the example lies beside the tests, where the reader looks by default
        return new MainCameraInitXml { InstanceIndex = nInstanceIndex };
    }

    [Fact]
    public void ReadsTheElementOfTheRole()
    {
        ImgChainInitParam pParam = (ImgChainInitParam)Reader(-1).Read();

        Assert.Equal("MainCamera", pParam.m_ImageChainName);
        Assert.Equal(".", pParam.m_ParamFilePath);
    }

    [Fact]
    public void InstanceIndexReadsTheSuffixedElementAndZeroFallsBackToTheRole()
    {
        Assert.Equal("MainCamera", ((ImgChainInitParam)Reader(1).Read()).m_ImageChainName);
        // Zero reads the same element as no index, so the first instance needs no suffix.
        Assert.Equal("MainCamera", ((ImgChainInitParam)Reader(0).Read()).m_ImageChainName);
    }

    [Fact]
    public void AMissingInstanceThrowsWithTheLookupErrorInside()
    {
        // No element exists for instance 2; the lookup error is wrapped, so only the inner
        // exception has a known type.
        Exception ex = Assert.ThrowsAny<Exception>(() => Reader(2).Read());

        Assert.IsType<KeyNotFoundException>(ex.InnerException);
    }
}
