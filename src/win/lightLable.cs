using System;
using System.Collections.Generic;
using com.isa.labelsearch.model;
using com.isa.wms;
using com.isa.wms.Utils;
namespace ZalviRo.wms.win
{
    /*
     *点亮灯的代理
     * */
    public delegate void lightLable(List<ELabel> lables,Int32 portNo);
}
