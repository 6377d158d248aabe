/*
 * Connects the label controllers to the seeding rows. make_data sends a table to one port's
 * controller, and remember records which seeding row and user a lit label belongs to. wake_thread
 * signals a single background worker, which drains each controller's return_data ring buffer and
 * passes each press to pressed. pressed takes the remembered entry out of the map and records the
 * pick as 已按灭 through WmsImportSeeds. A press drained before remember has run for that label is
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using log4net;
using ZalviRo.Utils;
using ZalviRo.wms.Data.Model;

namespace elelab
{
    public static class pick
    {
        static ILog log = LogManager.GetLogger("pick");

        //每个标签地址的任务类型，[标签号, 地址]，ele_base.make_data 发送前写入
        public static byte[,] ele_lab = new byte[32768, 256];

        //每个亮着的标签（"端口 标签号 地址"）对应的播种行和用户：{ seedsId, userId }
        static Dictionary<string, int[]> seeds = new Dictionary<string, int[]>();

        /// <summary>
        /// This is auto-reset: several Set calls made before WaitOne merge into one pass, and that
        /// pass drains every buffer fully.
        /// </summary>
        static AutoResetEvent wake = new AutoResetEvent(false);
        /// <summary>
        /// The worker is created on the first wake_thread call.
        /// </summary>
        static Thread worker = null;

        //发送到端口的控制器：ds 为空时用三个数组（标签号、地址、数量）和 color 组成表
        public static bool make_data(DataTable ds, byte color, byte order_or_board, byte port, string[] ids, string[] addresses, string[] counts, byte type)
        {
            // The table is built only when none is passed; addresses and counts need at least
            // ids.Length elements.
            if (ds == null && ids != null)
            {
                ds = new DataTable();
                ds.Columns.Add("ele_lab_id");
                ds.Columns.Add("ele_address");
                ds.Columns.Add("send_count");
                ds.Columns.Add("color");
                for (int i = 0; i < ids.Length; i++)
                    ds.Rows.Add(ids[i], addresses[i], counts[i], color.ToString());
            }
            //没有打开的控制器算失败
            if (unart_manage.com_manage[port] == null) return false;
            return unart_manage.com_manage[port].make_data(ds, color, order_or_board, port, type);
        }

        //记住亮起的标签对应的播种行和用户，按下时记录拣货
        public static void remember(int port, int labelId, int address, int seedsId, int userId)
        {
            lock (seeds)
            {
                // The key format is "port labelId address", so port 3, label 12, address 5 gives
                // "3 12 5"; remembering the same label again overwrites the earlier entry.
                seeds[port + " " + labelId + " " + address] = new int[] { seedsId, userId };
            }
        }

        //唤醒处理按键记录的线程
        public static void wake_thread()
        {
            // The lock ensures that only one worker is ever started.
            lock (wake)
            {
                if (worker == null)
                {
                    worker = new Thread(work);
                    worker.IsBackground = true;
                    worker.Start();
                }
            }
            wake.Set();
        }

        //取出每个端口 return_data 中的新记录
        static void work()
        {
            // The loop never exits; IsBackground lets the process end while the worker waits.
            while (true)
            {
                wake.WaitOne();
                for (int port = 0; port < unart_manage.com_manage.Length; port++)
                {
                    ele_base com = unart_manage.com_manage[port];
                    if (com == null) continue;
                    // manage_address chases receive_address and wraps at return_max; with
                    // return_max 100, index 99 advances to 100 and then resets to 0.
                    while (com.manage_address != com.receive_address)
                    {
                        Model.uart_dis_data data = com.return_data[com.manage_address];
                        com.manage_address++;
                        if (com.manage_address >= com.return_max) com.manage_address = 0;
                        pressed(port, data);
                    }
                }
            }
        }

        //按灭的播种标签：标记该行已按灭
        static void pressed(int port, Model.uart_dis_data data)
        {
            int[] item;
            // This builds the same key format as remember, from the controller's ele_id and
            // little_ele_id.
            string key = port + " " + data.ele_id + " " + data.little_ele_id;
            lock (seeds)
            {
                if (!seeds.TryGetValue(key, out item)) return;
                // The entry is removed before the database call, so a repeated press on the same
                // label is ignored.
                seeds.Remove(key);
            }
            try
            {
                // A failure is only logged, and since the entry is already gone, the pick is not
                // retried.
                new WmsImportSeeds().pickSeedItem(item[0], item[1], enumSeedsState.已按灭);
            }
            catch (Exception ex)
            {
                log.Error("pickSeedItem " + item[0] + " failed", ex);
            }
        }
    }
}
