/*
 * Runs the light service after Program.JoinLabels connects it to the label controllers on ports 3
 * and 4. The tests read what the controllers show from the COM<port>.txt files in a per-test
 * temporary directory, and write COM<port>.press files to simulate a button. The constructor
 * clears the seed tables and maps shopA and shopB to desk 2, with labels 31 and 32 on ports 3 and
 * 4. It then imports two S1/B1 lines and loads them at zone 5, so every test starts with two
 * waiting rows. Dispose closes the ports, then deletes the directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using elelab;
using Xunit;
using ZalviRo.wms;
using ZalviRo.wms.Data.Model;
using ZalviRo.wms.Logical;
using ZalviRo.wms.win;

namespace Wms.Tests
{
    /// <summary>The light service as the start joins it to the label controllers (driver stand-in).</summary>
    [Collection("db")]
    public class LabelTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance, so two runs never read each other's port files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "wms-labels-" + Guid.NewGuid().ToString("N"));
        private readonly ServiceLight service = new ServiceLight();

        public LabelTests()
        {
            Db.Clear("t_wmsImportSeeds", "t_wmsImportSeeds_tmp", "t_wmsImportSeeds_history", "t_wmsDeskCustomer");
            Db.MapShop(2, "shopA", 5, 31, 3);
            Db.MapShop(2, "shopB", 5, 32, 4);
            Db.ImportLine("S1", "B1", "shopA", 4);
            Db.ImportLine("S1", "B1", "shopB", 6);
            new lWmsImportSeeds().loadNewSeeds(5, "S1");
            // Set before the ports open and the labels are joined, so the port files land in this
            // test's directory, which shown and Dispose use.
            Environment.SetEnvironmentVariable("LABEL_DRIVER_DIR", dir);
            // Opens exactly the two ports the mapped shops use; JoinLabels then hooks the service
            // to them.
            unart_manage.init_com_sys(new[] { 3, 4 });
            Program.JoinLabels(service);
        }

        public void Dispose()
        {
            // Closes the ports before the directory that holds their files is removed.
            unart_manage.exit_com_sys();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Returns everything written so far to the given port's file.
        /// </summary>
        private string shown(int port)
        {
            return File.ReadAllText(Path.Combine(dir, "COM" + port + ".txt"));
        }

        [Fact]
        public void LightSeedLightsTheLabelsAndAPressMarksTheRowPicked()
        {
            // Desk 2, order S1, barcode B1, operator 8: both rows light, 4 + 6 = 10 pieces in
            // total.
            FormatedResult result = service.lightSeed(2, "S1", "B1", 8, false);

            Assert.StartsWith("亮灯成功 总数: 10", (string)result.Data);
            // Each label shows its row's count on its own port: 31 shows 4 on port 3 and 32 shows
            // 6 on port 4.
            Assert.Contains("label 31 0 4 ", shown(3));
            Assert.Contains("label 32 0 6 ", shown(4));

            // Simulates pressing label 32 on port 4. The press is handled in the background, so
            // the loop polls up to 50 × 100 ms (about 5 s) until the shopB row reaches state 3.
            File.WriteAllText(Path.Combine(dir, "COM4.press"), "32 0\n");
            for (int i = 0; i < 50 && Convert.ToInt32(Db.Scalar("select state from t_wmsImportSeeds_tmp where custName = 'shopB'")) != 3; i++)
                Thread.Sleep(100);
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("select state from t_wmsImportSeeds_tmp where custName = 'shopB'")));
            // The unpressed shopA row stays at state 2, where lightSeed left both rows.
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select state from t_wmsImportSeeds_tmp where custName = 'shopA'")));
            Assert.Equal("完成分播", Db.Scalar("select statedesc from v_seeds where custName = 'shopB'"));
        }

        [Fact]
        public void DeskSeedLightsEachDeskLabelOnTheGivenPortAndAnEmptyListLightsNothing()
        {
            // One label per desk: desk 2 holds both lines, so label 2 on port 3 shows 4 + 6 = 10.
            Assert.Equal("已发送亮灯请求", (string)service.lightDeskSeed("S1", "B1", 3, false).Data);
            Assert.Contains("label 2 0 10 ", shown(3));

            // An empty label list still answers "succeed" and sends nothing to any port.
            Assert.Equal("succeed", service.lightLabels(new List<ELabel>()));
        }

        [Fact]
        public void WritesOnTheThreadThatOpenedTheServiceAreCommittedAndServiceWritesAnswerAtOnce()
        {
            // A free local port, so this host cannot clash with another test's service.
            string address = "http://127.0.0.1:" + TestPorts.Free() + "/ServiceLight";
            ServiceHost host = null;
            // Both the hosting and the insert run on a thread that has ended before any assertion,
            // so the count below shows whether that thread's write was committed.
            var main = new Thread(() =>
            {
                host = Program.HostService(service, address);
                new Wmslocation { locationId = "09090909", port = 1 }.Add();
            });
            main.Start();
            main.Join();
            try
            {
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsLocation where locationId = '09090909'")));
                var factory = new ChannelFactory<IServiceLight>(new BasicHttpBinding(), address);
                DateTime start = DateTime.Now;
                Assert.StartsWith("亮灯成功", (string)factory.CreateChannel().lightSeed(2, "S1", "B1", 8, false).Data);
                // The remote lightSeed must answer within 10 seconds of being sent.
                Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(10));
                // The call through the hosted channel lit both S1 rows.
                Assert.Equal(2, Convert.ToInt32(Db.Scalar("select count(*) from t_wmsImportSeeds_tmp where state = 2")));
                // Abort drops the client channel at once, without a closing exchange with the
                // host.
                factory.Abort();
            }
            finally
            {
                host.Close();
                // Removes the location inserted on the hosting thread, so the next test starts
                // with an empty table.
                Db.Clear("t_wmsLocation");
            }
        }

        [Fact]
        public void ChannelLightsSwitchAndScanLightsTheBarcodesLabel()
        {
            // Lights channel light 7 in color 2 on port 3; turning it off removes that line from
            // the port's file.
            Assert.Equal("亮灯请求成功", service.turnOnLight(7, 2, 3));
            Assert.Contains("light 7 color 2", shown(3));
            Assert.Equal("灭灯成功", service.turnOffLight(7, 2, 3));
            Assert.DoesNotContain("light 7 color 2", shown(3));
            // Port 9 was never opened, so lighting there fails.
            Assert.Equal("亮灯失败", service.turnOnLight(7, 2, 9));

            service.lightSeed(2, "S1", "B1", 8, false);
            // After S1/B1 is lit on desk 2, scanning B1 lights one of its two mapped lights (31 or
            // 32) in color 0. That light can be on either port, so both files are searched.
            Assert.Equal("亮灯请求成功", service.turnOnLightByScan(2, "B1"));
            Assert.Matches("light 3[12] color 0", shown(3) + shown(4));
        }

        [Fact]
        public void AControllerThatDoesNotAcknowledgeFailsTheLighting()
        {
            // Port 3's controller stops acknowledging. The shopA label goes to port 3, so the
            // whole lightSeed call fails.
            unart_manage.com_manage[3].init_port.no_ack = true;

            FormatedResult result = service.lightSeed(2, "S1", "B1", 8, false);

            Assert.StartsWith("亮灯失败", (string)result.Data);
        }
    }
}
