using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ZalviRo.wms.win
{
    /// <summary>
    /// Base of the screens: wait form, messages, grid set-up, Excel import and export, config writes.
    /// Message boxes and file dialogs go through AnswerMessage and AnswerFileDialog when a test sets
    /// them, so that no modal window waits for a user.
    /// </summary>
    public class BasicRibbonForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// When set, receives (text, caption, buttons) of every message box of the screens and
        /// returns the answer instead of showing the box.
        /// </summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> AnswerMessage;

        /// <summary>
        /// When set, receives the Open or Save dialog of importExcel/exportExcel and returns the
        /// chosen path, or null for Cancel, instead of showing the dialog.
        /// </summary>
        public static Func<FileDialog, string> AnswerFileDialog;

        /// <summary>Created here, before the screen's InitializeComponent runs.</summary>
        protected DXValidationProvider dxValidationProvider1 = new DXValidationProvider();

        /// <summary>
        /// The screens call MessageBox.Show; inside a screen that name finds this class first, so
        /// their boxes go through AnswerMessage too.
        /// </summary>
        protected static class MessageBox
        {
            public static DialogResult Show(string text)
            {
                return Ask(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
            {
                return Ask(text, caption, buttons, MessageBoxIcon.None);
            }

            public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                return Ask(text, caption, buttons, icon);
            }
        }

        static DialogResult Ask(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (AnswerMessage != null) return AnswerMessage(text, caption, buttons);
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
        }

        static string AskFile(FileDialog dialog)
        {
            using (dialog)
            {
                if (AnswerFileDialog != null) return AnswerFileDialog(dialog);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        protected void showErrorMsg(string msg)
        {
            Ask(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected void showInfoMsg(string msg)
        {
            Ask(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Shows the wait form; a call while it is shown changes nothing.</summary>
        protected void showWaitForm()
        {
            showWaitForm(null);
        }

        protected void showWaitForm(object caption)
        {
            SplashScreenManager.ShowDefaultWaitForm(caption == null ? "请稍候" : caption.ToString(), "正在处理...");
        }

        /// <summary>Closes the wait form; safe to call when it is already closed.</summary>
        protected void closeWaitForm()
        {
            SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Makes text safe to put between the quotes of a condition "field op#'value';": a quote is
        /// doubled, and ; and # (which split the condition string) are dropped.
        /// </summary>
        protected string filtRiskChar(string text)
        {
            if (text == null) return "";
            return text.Replace("'", "''").Replace(";", "").Replace("#", "");
        }

        protected void setupGridView(GridView view, bool multiSelect, bool readOnly, bool columnAutoWidth)
        {
            view.OptionsSelection.MultiSelect = multiSelect;
            view.OptionsBehavior.Editable = !readOnly;
            view.OptionsView.ColumnAutoWidth = columnAutoWidth;
        }

        /// <summary>The bound rows in the order and with the filter the grid shows them.</summary>
        protected DataView GetGridViewFilteredAndSortedData(GridView view)
        {
            object source = view.GridControl.DataSource;
            DataView shown = source as DataView ?? (source is DataTable ? ((DataTable)source).DefaultView : null);
            if (shown == null) return null;
            return new DataView(shown.Table, shown.RowFilter, shown.Sort, shown.RowStateFilter);
        }

        /// <summary>Sets an appSettings key in the program's config file.</summary>
        protected void WriteConfig(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>Called once per imported row, after clearOldData.</summary>
        protected virtual void FillDataToDs(DataRow dr)
        {
        }

        /// <summary>Called before the imported rows are filled in; does nothing unless a screen overrides it.</summary>
        protected virtual void clearOldData()
        {
        }

        /// <summary>
        /// Asks for an .xls or .xlsx file and reads its first sheet, the first row giving the column
        /// names and every cell read as the text Excel shows; then calls clearOldData and FillDataToDs
        /// for each row that is not empty.
        /// </summary>
        protected void importExcel()
        {
            string path = AskFile(new OpenFileDialog { Filter = "Excel|*.xls;*.xlsx", Title = "导入" });
            if (path == null) return;
            showWaitForm();
            try
            {
                IWorkbook book;
                using (FileStream stream = File.OpenRead(path))
                    book = WorkbookFactory.Create(stream);
                ISheet sheet = book.GetSheetAt(0);
                DataFormatter formatter = new DataFormatter();
                IFormulaEvaluator evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
                DataTable table = new DataTable();
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                for (int c = 0; header != null && c < header.LastCellNum; c++)
                    table.Columns.Add(formatter.FormatCellValue(header.GetCell(c)).Trim());
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    DataRow dr = table.NewRow();
                    for (int c = 0; c < table.Columns.Count; c++)
                        dr[c] = formatter.FormatCellValue(row.GetCell(c), evaluator);
                    if (dr.ItemArray.Any(v => v.ToString().Trim().Length > 0)) table.Rows.Add(dr);
                }
                clearOldData();
                foreach (DataRow dr in table.Rows)
                    FillDataToDs(dr);
            }
            catch (Exception ex)
            {
                closeWaitForm();
                showErrorMsg(ex.Message);
            }
            finally
            {
                closeWaitForm();
            }
        }

        /// <summary>
        /// Asks where to save and writes the view's visible columns (captions as headers) and the
        /// rows the grid shows to an .xlsx file.
        /// </summary>
        protected void exportExcel(string title, GridView view)
        {
            string name = string.IsNullOrEmpty(title) ? Text : title;
            string path = AskFile(new SaveFileDialog { Filter = "Excel|*.xlsx", FileName = name + ".xlsx", Title = "导出" });
            if (path == null) return;
            try
            {
                GridColumn[] columns = view.Columns.Where(c => c.Visible).ToArray();
                XSSFWorkbook book = new XSSFWorkbook();
                ISheet sheet = book.CreateSheet("Sheet1");
                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < columns.Length; c++)
                    header.CreateCell(c).SetCellValue(columns[c].Caption);
                DataView rows = GetGridViewFilteredAndSortedData(view);
                for (int r = 0; rows != null && r < rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < columns.Length; c++)
                    {
                        object value = rows.Table.Columns.Contains(columns[c].FieldName) ? rows[r][columns[c].FieldName] : null;
                        ICell cell = row.CreateCell(c);
                        if (value is int || value is short || value is long || value is decimal || value is double || value is float || value is byte)
                            cell.SetCellValue(Convert.ToDouble(value));
                        else if (value is DateTime && !string.IsNullOrEmpty(columns[c].DisplayFormat.FormatString))
                            cell.SetCellValue(((DateTime)value).ToString(columns[c].DisplayFormat.FormatString));
                        else if (value != null && value != DBNull.Value)
                            cell.SetCellValue(value.ToString());
                    }
                }
                using (FileStream stream = File.Create(path))
                    book.Write(stream);
                showInfoMsg("导出完成：" + path);
            }
            catch (Exception ex)
            {
                showErrorMsg(ex.Message);
            }
        }
    }
}
