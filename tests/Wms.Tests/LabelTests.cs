using System;
using System.IO;
using System.Threading;
using elelab;
using Xunit;
using ZalviRo.wms;
using ZalviRo.wms.Logical;
using ZalviRo.wms.win;

namespace Wms.Tests
{
    /// <summary>The light service as the start joins it to the label controllers (driver stand-in).</summary>
    [Collection("db")]
    public class LabelTests : IDisposable
    {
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
            Environment.SetEnvironmentVariable("LABEL_DRIVER_DIR", dir);
            unart_manage.init_com_sys(new[] { 3, 4 });
            Program.JoinLabels(service);
        }

        public void Dispose()
        {
            unart_manage.exit_com_sys();
            Directory.Delete(dir, true);
        }

        private string shown(int port)
        {
            return File.ReadAllText(Path.Combine(dir, "COM" + port + ".txt"));
        }

        [Fact]
        public void LightSeedLightsTheLabelsAndAPressMarksTheRowPicked()
        {
            FormatedResult result = service.lightSeed(2, "S1", "B1", 8, false);

            Assert.StartsWith("亮灯成功 总数: 10", (string)result.Data);
            Assert.Contains("label 31 0 4 ", shown(3));
            Assert.Contains("label 32 0 6 ", shown(4));

            File.WriteAllText(Path.Combine(dir, "COM4.press"), "32 0\n");
            for (int i = 0; i < 50 && Convert.ToInt32(Db.Scalar("select state from t_wmsImportSeeds_tmp where custName = 'shopB'")) != 3; i++)
                Thread.Sleep(100);
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("select state from t_wmsImportSeeds_tmp where custName = 'shopB'")));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("select state from t_wmsImportSeeds_tmp where custName = 'shopA'")));
            Assert.Equal("完成分播", Db.Scalar("select statedesc from v_seeds where custName = 'shopB'"));
        }

        [Fact]
        public void ChannelLightsSwitchAndScanLightsTheBarcodesLabel()
        {
            Assert.Equal("亮灯请求成功", service.turnOnLight(7, 2, 3));
            Assert.Contains("light 7 color 2", shown(3));
            Assert.Equal("灭灯成功", service.turnOffLight(7, 2, 3));
            Assert.DoesNotContain("light 7 color 2", shown(3));
            Assert.Equal("亮灯失败", service.turnOnLight(7, 2, 9));

            service.lightSeed(2, "S1", "B1", 8, false);
            Assert.Equal("亮灯请求成功", service.turnOnLightByScan(2, "B1"));
            Assert.Matches("light 3[12] color 0", shown(3) + shown(4));
        }

        [Fact]
        public void AControllerThatDoesNotAcknowledgeFailsTheLighting()
        {
            unart_manage.com_manage[3].init_port.no_ack = true;

            FormatedResult result = service.lightSeed(2, "S1", "B1", 8, false);

            Assert.StartsWith("亮灯失败", (string)result.Data);
        }
    }
}
