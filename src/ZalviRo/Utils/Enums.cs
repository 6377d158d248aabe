namespace ZalviRo.Utils
{
    /// <summary>The databases a model can live in.</summary>
    public enum enumDbInstance
    {
        wms
    }

    /// <summary>
    /// State of a sorting line: imported (初始导入), loaded at a zone (等待分播), lit (正在分播),
    /// pressed off (完成分播), or switched off in a batch.
    /// </summary>
    public enum enumSeedsState
    {
        订单立案 = 0,
        角色分配 = 1,
        已亮灯 = 2,
        已按灭 = 3,
        批量按灭 = 4
    }

    /// <summary>State of an outbound order header.</summary>
    public enum enumOutStockState
    {
        分播未完成
    }

    /// <summary>The printers a print job can go to: the label printer and the A4 printer.</summary>
    public enum PrinterType
    {
        code,
        a4
    }
}
