using System;
using System.Collections.Generic;
namespace ZalviRo.wms.win
{
    /*
     *点亮灯的代理
     * */
    public delegate void lightLable(List<ELabel> lables,Int32 portNo);
}
