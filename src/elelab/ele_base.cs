/*
 * Drives electronic shelf labels through a dnwms serial-port object: after init binds its receive
 * and send-result events, labels can be written, cleared, reset and lit. make_data turns DataTable
 * rows into uart_dis_data records, clears the order, claims the send right, writes and waits for
 * the reply. All of these steps run on unart_manage.com_manage[port], whose objects offer the same
 * clear_order, write_data and wait_ack members. The send_state_finish flag is shared: make_data or
 * get_send_power set it false to claim sending, and wait_ack always sets it true again. Incoming
 * single-record batches go into a 10000-slot ring buffer and wake pick's thread.
 */
using System;
using Model;
using System.Data;
using System.Collections.Generic;

namespace elelab
{
    public class ele_base
    {
        //触发通讯事件
        public delegate void receive_data(string result1);

        #region 成员变量

        //是否读取到数据
        public static bool receive_state = false;
        //接收数据缓冲区
        public  dnwms init_port = new dnwms();
        //系统状态
        public int main_state = 0;

        //记录输出数据
        public  Model.uart_dis_data[] return_data = new Model.uart_dis_data[10000];
        //记录输出数据地址指针（总地址）
        public  int receive_address = 0;
        //记录输出数据地址指针（管理地址）
        public  int manage_address = 0;
        //最大接收数量
        public  int return_max = 10000;

        //表记录结果区
        //串口接收数据触发事件区
        public  bool wait_data = false;

        //串口打开标记
        public bool port_state = false;

        //暂时变量
        public static string name = "";
        public string table = "";
        //发送数据返回结果
        public  bool usart_send_state = true;
        /// <summary>
        /// Reply text stored by receive_dis_data_result; wait_ack compares it with the success
        /// text.
        /// </summary>
        public  string usart_send_result = "";
        /// <summary>
        /// True while no send is in progress; a sender spins until it is true, then sets it false
        /// until wait_ack finishes.
        /// </summary>
        public  bool send_state_finish = true;

        #endregion

        #region 公共方法
        //触发事件
        public event receive_data on_dis_event;
        /// <summary>
        /// Busy-waits without sleeping until the previous send has released the flag, then claims
        /// it; the caller must end with wait_ack so the flag is released again.
        /// </summary>
        public void get_send_power()
        {
            while (!send_state_finish) ;
            send_state_finish = false;
        }
        //拣货机终端初始化
        public void init(int com, bool write)
        {
            // port_state records whether the port opened, but the handlers below are bound even
            // when it did not.
            port_state = init_port.init_wms_sys(com);
            init_port.check_state = write;
            //绑定处理接受数据的函数
            init_port.on_dis_event += new dnwms.receive_dis_data(receive_dis_data);
            init_port.on_send_dis_result_event += new dnwms.send_dis_data_result(receive_dis_data_result);
            init_port.check_state = write;
        }
        //下位机写启动判定
        public bool init(int com)
        {
            // Unlike the other overload, this one returns before binding any handler if the port
            // cannot be opened.
            if (!init_port.init_wms_sys(com)) return false;
            init_port.check_state = true;
            //绑定处理接受数据的函数
            init_port.on_dis_event += new dnwms.receive_dis_data(receive_dis_data);
            init_port.on_send_dis_result_event += new dnwms.send_dis_data_result(receive_dis_data_result);
            init_port.check_state = true;
            return true;
        }

        //读取Socket状态
        public string return_test_state()
        {
            return init_port.test_state;
        }

        //转换数据为单片机要求的数据
        private void get_data(string data, out int dot_station, out int total_num)
        {
            //判断有没有小数
            data = Convert.ToDouble(data).ToString();
            string[] jg = data.Split('.');
            int gw = Convert.ToInt16(jg[0]);
            dot_station = 0; total_num = gw;
            if (jg.Length > 1)
            {
                int xs = Convert.ToInt16(jg[1]);
                //有小数位发送
                if (xs > 0)
                {
                    //1位小数
                    if (jg[1].Length == 1)
                    {
                        // The digits after the point are appended to the whole part, e.g. "12.5"
                        // gives 12*10+5 = 125 with dot 1, and "7.05" gives 7*100+5 = 705 with dot
                        // 2.
                        total_num = gw * 10 + xs;
                        dot_station = 1;
                    }
                    //2位小数
                    else if (jg[1].Length == 2)
                    {
                        total_num = gw * 100 + xs;
                        dot_station = 2;
                    }
                    //3位小数
                    else if (jg[1].Length == 3)
                    {
                        total_num = gw * 1000 + xs;
                        dot_station = 3;
                    }
                    //4位小数
                    else if (jg[1].Length == 4)
                    {
                        total_num = gw * 10000 + xs;
                        dot_station = 4;
                    }
                    else dot_station = 0;
                }
            }
        }

        //处理硬分配数据放到命令集合中，并将命令发送出去,需要用到队列进行处理，避免第二次任务在第二个数据没发送出去前覆盖原始数据
        public bool make_data(DataTable ds, byte led_color, byte ele_order_id, byte port, byte type)
        {
            //填充发送的电子标签所有数组
            if (ds == null) return true;
            // A null table counts as success with nothing to send, while an empty table is
            // reported as failure.
            if (ds.Rows.Count == 0) return false;
            Model.uart_dis_data[] data = new Model.uart_dis_data[ds.Rows.Count];
            for (int i = 0; i < ds.Rows.Count; i++)
            {
                data[i].ele_id = Convert.ToInt16(ds.Rows[i]["ele_lab_id"].ToString());
                data[i].kucun_id = 0;
                data[i].little_ele_id = Convert.ToByte(ds.Rows[i]["ele_address"].ToString());
                data[i].order = ele_order_id;
                data[i].port = "1";
                data[i].receive_count = 0;
                int count, dot;
                // The out arguments are passed in swapped order, so dot receives the scaled count
                // and count receives the number of decimal places.
                get_data(ds.Rows[i]["send_count"].ToString(), out dot, out count);
                data[i].send_count = count;
                data[i].dot = Convert.ToByte(dot);
                data[i].WarehousingID = 0;
                data[i].channel_id = 0;
                data[i].dis_type = Convert.ToByte(ds.Rows[i]["color"].ToString());

                // Records the given type for this board and address pair in pick's shared table
                // before anything is sent.
                pick.ele_lab[data[i].ele_id, data[i].little_ele_id] = type;
            }

            //发送清命令
            clear_order clr_data = new clear_order();
            clr_data.order = ele_order_id;
            clr_data.state = 1;
            // The clear is sent before the send right is claimed, and a failed clear ends the call
            // without sending any data.
            if (!unart_manage.com_manage[port].clear_order(clr_data))
            {
                return false;
            }
            // The lock makes the wait-and-claim a single step among threads that also lock this
            // port object; the loop spins until wait_ack on that port releases the flag.
            lock (unart_manage.com_manage[port])
            {
                while (!unart_manage.com_manage[port].send_state_finish) ;
                unart_manage.com_manage[port].send_state_finish = false;
            }
            // Resets the reply state so wait_ack only sees a result that arrives after this write.
            unart_manage.com_manage[port].usart_send_state = false;
            unart_manage.com_manage[port].usart_send_result = "";
            if (!unart_manage.com_manage[port].write_data(data))
            {
                // On a failed write the flag and the reply state are restored, because wait_ack
                // will not run to release them.
                unart_manage.com_manage[port].send_state_finish = true;
                unart_manage.com_manage[port].usart_send_state = true;
                unart_manage.com_manage[port].usart_send_result = "";
                return false;
            }
            string result;
            // wait_ack releases the send right in every case and returns true only for the success
            // reply.
            return unart_manage.com_manage[port].wait_ack(out result);
        }

        //数据分解为byte

        private static byte get_byte(string data)
        {
            int c = data.Length;
            List<string> num = new List<string>(); //存放数据
            for (int i = 0; i < c; i++)
            {
                string d = data.Substring(i, 1);
                char d1 = Convert.ToChar(d);
                // Keeps only ASCII digits '0' to '9', so "P12" becomes 12.
                if (d1 >= 48 && d1 <= 57)
                {
                    num.Add(data.Substring(i, 1));
                }
            }
            // One to three digits are combined in order; no digits or more than three give 0, and
            // a three-digit value above 255 makes Convert.ToByte throw.
            if (num.Count == 1)
            {
                return Convert.ToByte(num[0]);
            }
            else if (num.Count == 2)
            {
                int p0 = Convert.ToInt16(num[0]);
                int p1 = Convert.ToInt16(num[1]);
                p0 = p0 * 10 + p1;
                return Convert.ToByte(p0);
            }
            else if (num.Count == 3)
            {
                int p0 = Convert.ToInt16(num[0]);
                int p1 = Convert.ToInt16(num[1]);
                int p2 = Convert.ToInt16(num[2]);
                p0 = p0 * 100 + p1 * 10 + p2;
                return Convert.ToByte(p0);
            }
            else
                return 0;
        }

        //发送数据给控制器
        private bool send_data(System.Data.DataTable[] ds,byte byt)
        {
            // Each table is sent as one group, and its board address, port and colour come only
            // from its first row.
            for (int i = 0; i < ds.Length; i++)
            {
                //主板地址
                byte zb_address = get_byte(ds[i].Rows[0]["part"].ToString());
                //端口号
                string port = ds[i].Rows[0]["port"].ToString();
                //统一端口号用
                byte port1 = get_byte(port);
                //灯光颜色
                byte color = get_byte(ds[i].Rows[0]["color"].ToString());
                //发送数据
                pick.make_data(ds[i], color, zb_address, port1, null, null, null,byt);
              }
            return true;    
        }

         //处理下来的数据
        private string receive_data_dot(int count ,int dot_station)
        {
            string i = "0";
            // Reverses the scaling in get_data, e.g. count 705 with dot_station 2 gives "7" + "."
            // + "05" = "7.05"; a dot_station above 3 returns "0".
            if (dot_station == 0)
            {
                i = count.ToString();
            }
            else if (dot_station == 1)
            {
                i = (count / 10).ToString() + "." + (count % 10).ToString();
            }
            else if (dot_station == 2)
            {
                i = (count / 100).ToString() + "." + (count % 100).ToString("00");
            }
            else if (dot_station == 3)
            {
                i = (count / 1000).ToString() + "." + (count % 1000).ToString("000");
            }
            return i;
        }
        //查询下一条命令
        private void next_line(string part, string line, bool order)
        {
 
        }

        #endregion

        #region 事件处理

        //获取工位采集到的数据
        private void receive_dis_data(Model.uart_dis_data[] data)
        {
            // Only batches of exactly one record are stored; other lengths are dropped without
            // setting any flag.
            if (data.Length == 1)
            {
                var items = data[0];
                return_data[receive_address] = items;
                receive_address++;
                // Wraps the write index to slot 0 after return_max records, overwriting the oldest
                // entries; manage_address is not changed here.
                if (receive_address >= return_max)
                {
                    receive_address = 0;
                }
                // Sets the port's and this object's received flags before waking the thread in
                // pick that consumes return_data.
                init_port.receive_state_finish = true;

                init_port.receive_state = true;
                wait_data = true;
                pick.wake_thread();
            }
        }
        //拣货机的返回结果信息
        public void receive_dis_data_result(byte order, byte resul, string result)
        {
            // Called by the port's send-result event; usart_send_state turning true is what ends
            // the polling in wait_ack.
            usart_send_result = result;
            usart_send_state = true;
        }
        #endregion

        //拣货机等待返回
        public bool wait_ack(out string result)
        {

            long second=0;
            do
            {
                // Polls once per 1 ms sleep for up to 4000 rounds, so the wait for a reply lasts
                // at least about four seconds.
                System.Threading.Thread.Sleep(1);
                if (usart_send_state == true)
                {
                    result = usart_send_result;
                    // Only this exact reply text counts as success; any other reply returns false,
                    // and in both cases the send right is released.
                    if (usart_send_result == "执行成功")
                    {
                        send_state_finish = true;
                        return true;
                    }
                    else
                    {
                        send_state_finish = true;
                        return false;
                    }
                }
                second++;
            } while (second < 4000);
            // On timeout the result is a fixed no-reply message and the send right is still
            // released.
            result = "电子标签没有应答";
            send_state_finish = true;
            return false;
        }

        //退出程序
        public void exit()
        {
            init_port.exit_wms_sys();
        }

        //写数据
        public bool write_data(Model.uart_dis_data[] data)
        {
            // An empty array is rejected without calling the port object.
            if (data.Length == 0) return false;
            return init_port.write_dis_comment(data);
        }

        //清命令集合
        public bool clear_order(Model.clear_order data)
        {
            return init_port.clear_order(data);
        }

        //初始化设备
        public bool write_reset_device()
        {
            // write_reset_device, displayLabel and clearLabel build the same dis_id (order 0, id
            // 65535, state 1) and pass it to different port commands; only the reset returns the
            // port's result.
            Model.dis_id data;
            data.order = 0;
            data.ele_id = 65535;
            data.state = 1;
            return init_port.write_reset_device(data);
        }

        public void displayLabel()
        {
            Model.dis_id data;
            data.order = 0;
            data.ele_id = 65535;
            data.state = 1;
            init_port.write_dis_id_comment(data);
        }
        public void clearLabel()
        {
            Model.dis_id data;
            data.order = 0;
            data.ele_id = 65535;
            data.state = 1;
            init_port.write_clear_comment(data);
        }

        //打开指写通道灯光
        public bool turnOnLight(Model.channel_led id_data)
        {
            return init_port.write_open_channel_led(id_data);
        }

        //关闭指定通道灯光
        public bool turnOffLight(Model.channel_led id_data)
        {
            return init_port.write_close_channel_led(id_data);
        }

        //设置指定空通道颜色
        public bool configLightColor(Model.config_channel_led id_data)
        {
            return init_port.write_config_channel_led(id_data);
        }
    }

    }
