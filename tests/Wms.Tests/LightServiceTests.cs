/*
 * Hosts a light service on a free local HTTP port and calls getLabel through a basic HTTP channel.
 * Id "5" returns label 5 at address 11, and a non-numeric id reaches the client as a
 * FaultException. The host is closed in finally, so the port is released even when an assertion
 * fails.
 */
using System.ServiceModel;
using Xunit;
using ZalviRo.wms;
using ZalviRo.wms.win;

namespace Wms.Tests
{
    public class LightServiceTests
    {
        [Fact]
        public void HostedServiceAnswersGetLabelAndFaultsOnBadId()
        {
            string address = "http://127.0.0.1:" + TestPorts.Free() + "/ServiceLight";
            ServiceHost host = Program.HostService(new ServiceLight(), address);
            try
            {
                var factory = new ChannelFactory<IServiceLight>(new BasicHttpBinding(), address);
                IServiceLight client = factory.CreateChannel();
                ELabel label = client.getLabel("5");
                Assert.Equal(5, label.labelId);
                Assert.Equal(11, label.address);
                Assert.Throws<FaultException>(() => client.getLabel("x"));
                factory.Abort();
            }
            finally
            {
                host.Close();
            }
        }
    }
}
