using System;

namespace Model
{
    #region 公有数据定义
    /*
     *uart协议中出现的所有数据类型
     * */

    /*
     *uart下传通道指示灯的协议格式
     * */
    public struct channel_led
    {
        /*
        * 通道号
        * */
        public Int32 channel_id;
        /*
         *亮灯颜色参数：0 无效值
         * 1：单绿色    2：单红色    3：单黄色
         * 4：双绿色    5：双红色    6：双黄色
         * 7：绿红      8：绿黄      9：红黄
         * A: 红红      B: 红黄
         * */
        public byte color;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *批次结束
     * */
    public struct clear_comment
    {
        /*
         *订单编号
         * */
        public byte order;
        /*
         *电子标签保留编号
         * */
        public Int32 ele_id;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *清除显示，是否显示完成，报警器
     * */
    public struct clear_order
    {
        /*
         *订单编号
         * */
        public byte order;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *关闭单个通道的指示灯
     * */
    public struct close_channel_led
    {
        /*
        * 通道号
        * */
        public Int32 channel_id;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *配置通道灯的亮灯颜色
     * */
    public struct config_channel_led
    {
        /*
        * 通道号
        * */
        public Int32 channel_id;
        /*
         * 字节范围0x00~0x09
         * 配置灯字配置0x00对应表值为0,配置灯字配置0x08对应表值为1，
         * 配置灯字配置0x02对应表值为2,GPIO口两个按键对应1和2的配置值。
         * */
        public byte config_word;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *发送订单编号和电子标签保留编号
     * */
    public struct dis_id
    {
        /*
         *订单编号
         * */
        public byte order;
        /*
         *电子标签保留编号
         * */
        public Int32 ele_id;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *电子标签按键配置协议
     * */
    public struct key_config
    {
        /*
         *订单编号
         * */
        public byte order;
        /*
         *电子标签保留编号
         * */
        public Int32 ele_id;
        /*
         *拣货键值
         * */
        public byte fn_key;
        /*
         *确认键值
         * */
        public byte confirm_key;
        /*
         *改数键值
         * */
        public byte modify_key;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *修改电子标签保留编号协议
     * */
    public struct modify_id
    {
        /*
         *订单编号
         * */
        public byte order;
        /*
         *新电子标签保留编号
         * */
        public Int32 new_ele_id;
        /*
         *旧电子标签保留编号
         * */
        public Int32 old_ele_id;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *打开单个通道的指示灯
     * */
    public struct open_channel_led
    {
        /*
         * 通道号
         * */
        public Int32 channel_id;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
    }
    /*
     *uart下传数据格式的协议数据
     *0xfe 0xee 
     *订单号(0x0~0xef) 
     *显示类型(0显示本色编码，1显示购物车编码，2显示时显示ELE)
     *数据类型(0~0xfe) 
     *透明数据 
     *0xfe 0xef
     * */
    public struct uart_dis_data
    {
        /*
         *订单编号
         * */
        public byte order;
        /*
         *显示类型:0数据，1本色编码，2购物车编码，3ID，4自编码，5预警编码，7数据（通道与ee有关）
         * */
        public byte dis_type;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
        /*
         *端口号
         * */
        public string port;
        /*
         *电子标签保留编号
         * */
        public Int32 ele_id;
        /*
         *电子标签保留编号低八位
         * */
        public byte little_ele_id;
        /*
         *电子标签保留编号低八位（aa指示系统面板用）
         * */
        public byte little_ele_idH2;
        /*
         *灯控通道号
         * */
        public Int32 channel_id;
        /*
         *标签点数（需要拣货的数量）
         * */
        public byte dot;
        /*
         *发送的次数
         * */
        public double send_count;
        /*
         *收到应答的次数
         * */
        public double receive_count;
        /*
         * 入库表ID，如果没有入库表ID那么为0
         * */
        public Int32 WarehousingID;
        /*
         *不存在状态需求为哪个库房的次DataRow
         * */
        public Int32 kucun_id;

    }
    /*
     *修改界面数据显示为
     * */
    public struct updt_id
    {
        /*
         *订单编号
         * */
        public byte order;
        /*
         *电子标签保留编号
         * */
        public Int32 ele_id;
        /*
         *状态：0:正常    1:无效
         * */
        public byte state;
        /// <summary>
        /// Extra Int32 carried with the update record besides order, ele_id and state; it sits
        /// after state, so field order here is the in-memory order, not the byte order on the line.
        /// </summary>
        public Int32 verify;
    }
    #endregion
}
