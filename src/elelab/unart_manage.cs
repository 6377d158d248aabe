/*
 * Keeps one ele_base controller per opened port number. init_com_sys fills the slots and
 * exit_com_sys shuts them and clears them. pick reads the same array to send data and to drain
 * presses.
 */
namespace elelab
{
    //每个打开的串口的控制器，按端口号索引
    public static class unart_manage
    {
        /// <summary>
        /// The array is indexed by port number, so ports 0 to 255 fit.
        /// </summary>
        public static ele_base[] com_manage = new ele_base[256];

        //打开配置的端口，全部打开时返回 true；打开失败的端口保持为 null
        public static bool init_com_sys(int[] ports)
        {
            bool all = true;
            foreach (int port in ports)
            {
                ele_base com = new ele_base();
                if (com.init(port))
                    com_manage[port] = com;
                else
                    all = false;
            }
            return all;
        }

        //关闭所有打开的端口
        public static void exit_com_sys()
        {
            for (int i = 0; i < com_manage.Length; i++)
            {
                if (com_manage[i] == null) continue;
                com_manage[i].exit();
                // Clearing the slot makes make_data return false and makes the worker skip the
                // port.
                com_manage[i] = null;
            }
        }
    }
}
