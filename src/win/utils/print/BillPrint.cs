using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using ZalviRo.Utils;

namespace ZalviRo.wms.win.utils.print
{
    /// <summary>
    /// Prints one label per row of data on the printer that the PrinterType names. No report
    /// engine for .rdlc files runs here: the template name selects the layout and names the job.
    /// </summary>
    public static class BillPrint
    {
        public static void Run(DataTable data, string template, PrinterType printer, object param)
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = template;
            doc.PrinterSettings.PrinterName = printer == PrinterType.code ? WmsConstants.PRINTER_NAME_CODE : WmsConstants.PRINTER_NAME_A4;
            FontFamily barcode = new InstalledFontCollection().Families.FirstOrDefault(f => f.Name.Contains("128"));
            int row = 0;
            doc.PrintPage += (sender, e) =>
            {
                DataRow dr = data.Rows[row++];
                RectangleF area = e.MarginBounds;
                // wmsLocationCode: the location code large enough to read, and its Code 128 text
                using (Font big = new Font(FontFamily.GenericSansSerif, 28, FontStyle.Bold))
                    e.Graphics.DrawString(dr["locationId"].ToString(), big, Brushes.Black, area.Left, area.Top);
                if (barcode != null && data.Columns.Contains("locationId128"))
                    using (Font code = new Font(barcode, 36))
                        e.Graphics.DrawString(dr["locationId128"].ToString(), code, Brushes.Black, area.Left, area.Top + 60);
                e.HasMorePages = row < data.Rows.Count;
            };
            doc.Print();
        }
    }
}
