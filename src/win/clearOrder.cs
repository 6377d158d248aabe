/*
 * Delegate type for handlers given an Int32 desk id, returning nothing.
 */
using System;

namespace ZalviRo.wms.win
{
    public delegate void clearOrder(Int32 deskId);
}
