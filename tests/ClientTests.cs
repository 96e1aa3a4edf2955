using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;
using Xunit;

namespace WcfTypes.Tests
{
    /// <summary>
    /// The client's channel is static, so the tests that touch it share this one class and run
    /// one after the other.
    /// </summary>
    public class ClientTests
    {
        [Fact]
        public void BeforeConnectCommandsThrowNotConnectedAndDisconnectReturns()
        {
            var client = new SimulatorKernelServiceClientBase();

            var exception = Assert.Throws<OffSimBaseException>(() => client.Start(false));
            Assert.Equal("Not connected", exception.Message);
            client.Disconnect(false);
        }
    }
}
