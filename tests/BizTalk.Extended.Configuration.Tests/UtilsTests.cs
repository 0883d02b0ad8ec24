/*
 * Tests Utils directly: which message DLL the HRESULT of a COMException maps to, with
 * IsBizTalkException true exactly when a DLL is found, and the stamps that Utils writes into an
 * exception's Data and reads back.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.BizTalk.Configuration;
using Microsoft.BizTalk.Configuration.ExceptionHandling;
using Xunit;

namespace BizTalk.Extended.Configuration.Tests
{
    public class UtilsTests
    {
        [Theory]
        [InlineData(unchecked((int)0xC0C01200), Utils.BtsEngineErrorMessageDllName)]
        [InlineData(unchecked((int)0xC0C01EFF), Utils.BtsEngineErrorMessageDllName)]
        [InlineData(unchecked((int)0xC0C02100), Utils.BtsEngineErrorMessageDllName)]
        [InlineData(unchecked((int)0xC0C02200), Utils.WmiErrorMessageDllName)]
        [InlineData(unchecked((int)0xC0C02700), Utils.BtsEngineErrorMessageDllName)]
        [InlineData(unchecked((int)0x80C028FF), Utils.WmiErrorMessageDllName)]
        [InlineData(unchecked((int)0x80002900), Utils.SSOErrorMessageDllName)]
        [InlineData(unchecked((int)0xC0C01F00), null)]
        [InlineData(unchecked((int)0x80004005), null)]
        public void ErrorSourceFollowsTheHresultRanges(int hresult, string messageDll)
        {
            var ex = new COMException("failed", hresult);

            Assert.Equal(messageDll, Utils.GetErrorSourceForBtsHresult(ex));
            Assert.Equal(messageDll != null, Utils.IsBizTalkException(ex));
        }

        [Fact]
        public void AnExceptionThatIsNoComExceptionHasNoErrorSource()
        {
            // An exception that is not a COMException yields no DLL and is not a BizTalk
            // exception.
            Assert.Null(Utils.GetErrorSourceForBtsHresult(new InvalidOperationException()));
            Assert.False(Utils.IsBizTalkException(new InvalidOperationException()));
        }

        [Fact]
        public void StampsReadBackAndAreNotOverwritten()
        {
            var ex = new ApplicationException();
            Utils.StampProductErrorInfo(ex, "Source", "Event1");
            // The second stamp, with a type as the source and Event2, must not replace the first,
            // so Event1 and "Source" are read back.
            Utils.StampProductErrorInfo(ex, typeof(UtilsTests), "Event2");
            Utils.StampEventChain(ex, "Main > Configure");

            Assert.Equal("Source", Utils.GetStampedEventSource(ex));
            Assert.Equal("Event1", Utils.GetStampedEventId(ex));
            Assert.Equal("Main > Configure", Utils.GetStampedEventChain(ex));
            Assert.Equal(ConfigMapper.ProductName, ex.Data["HelpLink.ProdName"]);
        }

        [Fact]
        public void ErrorCodeStampKeepsItsLowSixteenBits()
        {
            var ex = new ApplicationException();
            // Only the low 16 bits are kept: 0x80091001 gives 0x1001, which is read back as the
            // decimal string "4097".
            Utils.StampProductErrorInfo(ex, "Source", unchecked((int)0x80091001));

            Assert.Equal("4097", Utils.GetStampedEventId(ex));
        }
    }
}
