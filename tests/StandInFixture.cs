namespace CallFlowProvisioning.Tests
{
    using System;
    using System.Configuration;
    using CallFlowProvisioningStub;
    using Xunit;

    /// <summary>
    /// Starts the stand-in service on the port of the endpoint in App.config, once for all tests.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        private readonly StubService service = new StubService(new Uri(ConfigurationManager.AppSettings["CallFlowProvisioning"]).Port);

        public void Dispose()
        {
            service.Dispose();
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
