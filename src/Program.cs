using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using ZalviRo.Utils;
using ZalviRo.wms.win;

namespace ZalviRo.wms
{
    /// <summary>
    /// The start: reads App.config, hosts the light service that the handhelds call, and runs
    /// until it is stopped.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            WmsConstants.SQL_CONN_WMS = ConfigurationManager.ConnectionStrings["wms"].ConnectionString;
            string address = ConfigurationManager.AppSettings["lightServiceUrl"] ?? "http://127.0.0.1:8733/ServiceLight";
            ServiceLight service = new ServiceLight();
            ServiceHost host = HostService(service, address);
            Console.WriteLine("light service at " + address);
            Thread.Sleep(Timeout.Infinite);
            host.Close();
        }

        /// <summary>Serves the one ServiceLight instance over SOAP (BasicHttpBinding) at address.</summary>
        public static ServiceHost HostService(ServiceLight service, string address)
        {
            ServiceHost host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(typeof(IServiceLight), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }
    }
}
