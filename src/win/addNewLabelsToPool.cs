/*
 * Delegate type for handlers that receive a list of ELabel objects.
 */
using System.Collections.Generic;

namespace ZalviRo.wms.win
{
    public delegate void addNewLabelsToPool(List<ELabel> labels);
}
