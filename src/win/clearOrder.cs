using com.isa.labelsearch;
using com.isa.labelsearch.model;
using com.isa.wms;
using com.isa.wms.Dal;
using com.isa.wms.Manager;
using com.isa.wms.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ZalviRo.wms.win.Utils;
using DeinuPageControl;
using System;
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Utils;
using Microsoft.Data.ConnectionUI;

namespace ZalviRo.wms.win
{
    /// <summary>
    /// Callback that clears the current order shown at one desk; the desk is picked by its Int32 id
    /// alone.
    /// </summary>
    public delegate void clearOrder(Int32 deskId);
}
