/*
 * Delegate signatures for lighting operations, each taking a port number.
 */
using System;
using System.Collections.Generic;

namespace ZalviRo.wms.win
{
    #region 数据定义
    /*
     *关灯操作
     * */
    public delegate Boolean turnOffLights(int portNo, List<ELight> lights);
    /// <summary>
    /// Same parameters as turnOffLights; the Boolean result is whatever the handler returns.
    /// </summary>
    public delegate Boolean turnOnLights(int portNo, List<ELight> lights);

    /*
     *关闭单个通道的指示灯
     * */
    public delegate void turnoffLable(Int32 portNo);
    #endregion
}
