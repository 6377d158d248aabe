/*
 * Two configuration kinds numbered from 1, so default zero matches neither.
 */
namespace ZalviRo.wms.win.utils
{
    public enum ConfigType
    {
        WebConfig = 1,
        ExeConfig = 2
    }
}
