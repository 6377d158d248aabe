/*
 * Every command returns true whatever its input, and the three channel light commands acknowledge
 * with order 0 whatever their data holds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;

namespace elelab
{
    /*
     * A plain stand-in for the label controller's serial driver (dnwms), with only the members
     * ele_base calls. It opens no port. It keeps what each label (ele_id, little_ele_id) and each
     * channel light of its port shows, writes that to <dir>/COM<port>.txt after every change and
     * acknowledges every write with "执行成功", as the controller does.
     * <dir> is the environment variable LABEL_DRIVER_DIR, or the folder "labels" beside the exe.
     * A key press: a line "ele_id address [count]" in <dir>/COM<port>.press (or a call to press)
     * raises on_dis_event with the record of that lit label and blanks the label.
     * */
    public class dnwms
    {
        public delegate void receive_dis_data(Model.uart_dis_data[] data);
        public delegate void send_dis_data_result(byte order, byte result, string text);

        public event receive_dis_data on_dis_event;
        public event send_dis_data_result on_send_dis_result_event;

        public bool check_state = false;
        public string test_state = "";
        public bool receive_state = false;
        public bool receive_state_finish = false;

        //测试用：为true时不应答写命令
        public bool no_ack = false;

        int com = 0;
        string dir = "";

        //每个标签显示的内容，键为 "ele_id address"
        Dictionary<string, Model.uart_dis_data> labels = new Dictionary<string, Model.uart_dis_data>();
        //每个通道灯显示的颜色
        Dictionary<int, byte> lights = new Dictionary<int, byte>();
        //每个通道灯配置的颜色
        Dictionary<int, byte> light_config = new Dictionary<int, byte>();
        bool running = false;

        public bool init_wms_sys(int com)
        {
            this.com = com;
            dir = Environment.GetEnvironmentVariable("LABEL_DRIVER_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "labels");
            Directory.CreateDirectory(dir);
            write_file();
            running = true;
            Thread t = new Thread(watch_press);
            t.IsBackground = true;
            t.Start();
            test_state = "COM" + com + " 已打开";
            return true;
        }

        public void exit_wms_sys()
        {
            running = false;
            test_state = "COM" + com + " 已关闭";
        }

        public bool write_dis_comment(Model.uart_dis_data[] data)
        {
            lock (labels)
            {
                foreach (Model.uart_dis_data d in data)
                    labels[d.ele_id + " " + d.little_ele_id] = d;
            }
            write_file();
            ack(data[0].order);
            return true;
        }

        //清除该订单号的标签
        public bool clear_order(Model.clear_order data)
        {
            lock (labels)
            {
                foreach (string key in new List<string>(labels.Keys))
                    if (labels[key].order == data.order) labels.Remove(key);
            }
            write_file();
            ack(data.order);
            return true;
        }

        public bool write_reset_device(Model.dis_id data)
        {
            clear_labels(data.ele_id);
            if (data.ele_id == 65535)
            {
                lock (labels) { lights.Clear(); }
                write_file();
            }
            ack(data.order);
            return true;
        }

        //标签显示自己的编号（显示类型3）
        public bool write_dis_id_comment(Model.dis_id data)
        {
            lock (labels)
            {
                foreach (string key in new List<string>(labels.Keys))
                {
                    Model.uart_dis_data d = labels[key];
                    if (data.ele_id != 65535 && d.ele_id != data.ele_id) continue;
                    d.dis_type = 3;
                    d.send_count = d.ele_id;
                    d.dot = 0;
                    labels[key] = d;
                }
            }
            write_file();
            ack(data.order);
            return true;
        }

        public bool write_clear_comment(Model.dis_id data)
        {
            clear_labels(data.ele_id);
            ack(data.order);
            return true;
        }

        public bool write_open_channel_led(Model.channel_led data)
        {
            lock (labels) { lights[data.channel_id] = data.color; }
            write_file();
            ack(0);
            return true;
        }

        public bool write_close_channel_led(Model.channel_led data)
        {
            lock (labels) { lights.Remove(data.channel_id); }
            write_file();
            ack(0);
            return true;
        }

        public bool write_config_channel_led(Model.config_channel_led data)
        {
            lock (labels) { light_config[data.channel_id] = data.config_word; }
            write_file();
            ack(0);
            return true;
        }

        //按下标签：count 为 null 时按标签显示的数量确认。标签没亮时返回 false
        public bool press(int ele_id, byte address, double? count)
        {
            Model.uart_dis_data d;
            lock (labels)
            {
                string key = ele_id + " " + address;
                if (!labels.TryGetValue(key, out d)) return false;
                labels.Remove(key);
            }
            write_file();
            d.receive_count = count.HasValue ? Math.Round(count.Value * Math.Pow(10, d.dot)) : d.send_count;
            d.port = com.ToString();
            if (on_dis_event != null) on_dis_event(new Model.uart_dis_data[] { d });
            return true;
        }

        void ack(byte order)
        {
            if (no_ack) return;
            if (on_send_dis_result_event != null) on_send_dis_result_event(order, 0, "执行成功");
        }

        void clear_labels(int ele_id)
        {
            lock (labels)
            {
                foreach (string key in new List<string>(labels.Keys))
                    if (ele_id == 65535 || labels[key].ele_id == ele_id) labels.Remove(key);
            }
            write_file();
        }

        static string count_text(double count, byte dot)
        {
            return (count / Math.Pow(10, dot)).ToString(CultureInfo.InvariantCulture);
        }

        //每行：label ele_id address 数量 color 颜色 order 订单号，或 light 通道号 color 颜色 [config 配置]
        void write_file()
        {
            StringBuilder sb = new StringBuilder();
            lock (labels)
            {
                List<string> keys = new List<string>(labels.Keys);
                keys.Sort(StringComparer.Ordinal);
                foreach (string key in keys)
                {
                    Model.uart_dis_data d = labels[key];
                    sb.AppendLine("label " + d.ele_id + " " + d.little_ele_id + " " + count_text(d.send_count, d.dot)
                        + " color " + d.dis_type + " order " + d.order);
                }
                List<int> ids = new List<int>(lights.Keys);
                foreach (int id in light_config.Keys) if (!ids.Contains(id)) ids.Add(id);
                ids.Sort();
                foreach (int id in ids)
                {
                    byte color, config;
                    sb.Append("light " + id + " color " + (lights.TryGetValue(id, out color) ? color : 0));
                    if (light_config.TryGetValue(id, out config)) sb.Append(" config " + config);
                    sb.AppendLine();
                }
                File.WriteAllText(Path.Combine(dir, "COM" + com + ".txt"), sb.ToString());
            }
        }

        //每 200 毫秒取走 COM<port>.press 中的按键行
        void watch_press()
        {
            string file = Path.Combine(dir, "COM" + com + ".press");
            string taken = file + ".taken";
            while (running)
            {
                Thread.Sleep(200);
                if (!File.Exists(file)) continue;
                File.Delete(taken);
                File.Move(file, taken);
                foreach (string line in File.ReadAllLines(taken))
                {
                    string[] p = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    int ele_id;
                    byte address;
                    double c;
                    if (p.Length < 2 || !int.TryParse(p[0], out ele_id) || !byte.TryParse(p[1], out address)) continue;
                    double? count = null;
                    if (p.Length > 2 && double.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out c)) count = c;
                    press(ele_id, address, count);
                }
                File.Delete(taken);
            }
        }
    }
}
