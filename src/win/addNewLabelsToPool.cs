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
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Utils;
using Microsoft.Data.ConnectionUI;

namespace ZalviRo.wms.win
{
    /// <summary>
    /// Callback that hands a batch of newly read labels to the pending pool; an empty list is
    /// passed through as is and adds nothing.
    /// </summary>
    public delegate void addNewLabelsToPool(List<ELabel> labels);
}
