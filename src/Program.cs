using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using System.Windows.Forms;
using elelab;
using ZalviRo.Utils;
using ZalviRo.wms.win;

namespace ZalviRo.wms
{
    /// <summary>
    /// The start: reads App.config, opens the label ports, hosts the light service that the
    /// handhelds call with its delegates joined to the label controllers, and shows the screens;
    /// when the last screen is closed it closes the service and the ports.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            WmsConstants.SQL_CONN_WMS = ConfigurationManager.ConnectionStrings["wms"].ConnectionString;
            string address = ConfigurationManager.AppSettings["lightServiceUrl"] ?? "http://127.0.0.1:8733/ServiceLight";
            string ports = ConfigurationManager.AppSettings["labelPorts"] ?? "";
            unart_manage.init_com_sys(ports.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray());
            ServiceLight service = new ServiceLight();
            JoinLabels(service);
            ServiceHost host = HostService(service, address);
            Console.WriteLine("light service at " + address);
            WmsConstants.PRINTER_NAME_CODE = ConfigurationManager.AppSettings["printerNameCode"] ?? WmsConstants.PRINTER_NAME_CODE;
            WmsConstants.PRINTER_NAME_A4 = ConfigurationManager.AppSettings["printerNameA4"] ?? WmsConstants.PRINTER_NAME_A4;
            Application.Run(ShowScreens(new LocationmgrForm(), new DeskCustomer(), new SeedsImport()));
            host.Close();
            unart_manage.exit_com_sys();
        }

        /// <summary>Shows each screen as its own window; the context ends when the last is closed.</summary>
        public static ApplicationContext ShowScreens(params Form[] screens)
        {
            ApplicationContext context = new ApplicationContext();
            int open = screens.Length;
            foreach (Form screen in screens)
            {
                screen.FormClosed += (s, e) => { if (--open == 0) context.ExitThread(); };
                screen.Show();
            }
            return context;
        }

        /// <summary>Serves the one ServiceLight instance over SOAP (BasicHttpBinding) at address.</summary>
        public static ServiceHost HostService(ServiceLight service, string address)
        {
            ServiceHost host = new ServiceHost(service, new Uri(address));
            host.AddServiceEndpoint(typeof(IServiceLight), new BasicHttpBinding(), "");
            host.Open();
            // Mono's ServiceHost.Open leaves a transaction as Transaction.Current on this thread: the screens' writes must not run in it
            Transaction.Current = null;
            return host;
        }

        /// <summary>Joins the service's delegates to the label controllers of the open ports.</summary>
        public static void JoinLabels(ServiceLight service)
        {
            service.lightUp = lightUp;
            service.newLabels = labels => { ServiceLight.labelPool.AddRange(labels); lightUp(labels, 0); };
            service.turnOff = clearDesk;
            service.clOrder = clearDesk;
            service.turnOnLts = (port, lights) => switchLights(port, lights, true);
            service.turnOffLts = (port, lights) => switchLights(port, lights, false);
        }

        /// <summary>
        /// Sends each port's labels to its controller (a label without a port to portNo), with the desk
        /// as the order number, remembers which sorting line each label stands for, and records for
        /// the desk whether all went through. An empty list sends nothing.
        /// </summary>
        private static void lightUp(List<ELabel> labels, int portNo)
        {
            if (labels.Count == 0) return;
            bool ok = true;
            foreach (IGrouping<int, ELabel> port in labels.GroupBy(l => l.port == 0 ? portNo : l.port))
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("ele_lab_id");
                dt.Columns.Add("ele_address");
                dt.Columns.Add("send_count");
                dt.Columns.Add("color");
                foreach (ELabel l in port)
                {
                    pick.remember(port.Key, l.labelId, l.address, l.seedsId, l.userId);
                    dt.Rows.Add(l.labelId, l.address, l.count, l.color);
                }
                ELabel first = port.First();
                ok &= pick.make_data(dt, (byte)first.color, (byte)first.deskId, (byte)port.Key, null, null, null, 1);
            }
            WmsConstants.WAVE_CURRENT_LIGHTS_PORT_STATUS[labels[0].deskId] = ok;
        }

        /// <summary>Clears what the labels of the desk's order show, on every open port.</summary>
        private static void clearDesk(int deskId)
        {
            foreach (ele_base com in unart_manage.com_manage.Where(c => c != null))
                com.clear_order(new Model.clear_order { order = (byte)deskId, state = 1 });
        }

        private static bool switchLights(int port, List<ELight> lights, bool on)
        {
            ele_base com = unart_manage.com_manage[port];
            if (com == null) return false;
            bool ok = true;
            foreach (ELight l in lights)
            {
                Model.channel_led led = new Model.channel_led { channel_id = l.lightId, color = l.which, state = 1 };
                ok &= on ? com.turnOnLight(led) : com.turnOffLight(led);
            }
            return ok;
        }
    }
}
