namespace CallFlowProvisioning.Tests
{
    using System;
    using System.Web.Services.Protocols;
    using SYRIVO.Sdk.CallFlowProvisioningCapability;
    using Xunit;

    /// <summary>
    /// The rules of SYRIVO.Sdk.Core, through the manager and the proxy.
    /// </summary>
    [Collection("stand-in")]
    public class CoreTests
    {
        private readonly CallFlowProvisioningManager manager = new CallFlowProvisioningManager();

        [Fact]
        public void TheEndpointIsReadFromTheSettings()
        {
            Assert.Equal("http://127.0.0.1:18090/CallFlowProvisioning", new CallFlowProvisioningService().Url);
        }

        [Fact]
        public void AClientFaultBecomesAnArgumentExceptionAndAnyOtherAnInvalidOperationException()
        {
            // Storing with overwrite true first makes the name exist whatever ran before; the
            // second put, without overwrite, draws a Client fault whose text becomes the message.
            manager.PutFile(@"\flows\existing.xml", new byte[] { 1 }, true);
            ArgumentException refused = Assert.Throws<ArgumentException>(() => manager.PutFile(@"\flows\existing.xml", new byte[] { 2 }, false));
            Assert.Equal(@"File already exists: \flows\existing.xml", refused.Message);
            Assert.IsType<SoapException>(refused.InnerException);
            Assert.Throws<ArgumentException>(() => manager.DeleteFile(@"\flows\missing.xml"));

            InvalidOperationException failed = Assert.Throws<InvalidOperationException>(() => manager.GenerateSpeech(@"\audio\x.wav", "Hello", "nosuchvoice", true));
            Assert.StartsWith("espeak-ng failed", failed.Message);
            Assert.IsType<SoapException>(failed.InnerException);
        }

        [Fact]
        public void NullAndEmptyParametersAreRefusedByName()
        {
            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => manager.GetFile(null)).ParamName);
            Assert.Equal("fileContent", Assert.Throws<ArgumentNullException>(() => manager.PutFile("a", null, false)).ParamName);
            // Assert.Throws wants the exact type, so an empty value gives a plain
            // ArgumentException, not ArgumentNullException.
            Assert.Equal("text", Assert.Throws<ArgumentException>(() => manager.GenerateSpeech("a", "", "en", false)).ParamName);
            Assert.Equal("fileContent", Assert.Throws<ArgumentException>(() => manager.PutFile("a", new byte[0], false)).ParamName);
            // The bool overload of Validate checks nothing, so a false overwrite flag is accepted
            // and the put goes through.
            Assert.Equal("OK", manager.PutFile(@"\flows\flag.xml", new byte[] { 1 }, false));
        }
    }
}
