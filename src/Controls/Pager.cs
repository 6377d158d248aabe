using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalviRo.Controls.pager
{
    /// <summary>
    /// Asks the screen to load a page; returns the total number of records, which sizes the pager.
    /// </summary>
    public delegate int EventPagingHandler(EventPagingArg e);

    public class EventPagingArg : EventArgs
    {
        public EventPagingArg(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        /// <summary>The page to load, 1-based.</summary>
        public int PageIndex { get; private set; }
    }

    /// <summary>
    /// Page navigator: first, previous, next and last buttons and "page X / Y" with the record count.
    /// Bind raises EventPaging for PageCurrent and sizes the pager from the count the handler returns.
    /// </summary>
    public class Pager : UserControl
    {
        readonly Button btnFirst = new Button { Text = "首页" };
        readonly Button btnPrevious = new Button { Text = "上一页" };
        readonly Button btnNext = new Button { Text = "下一页" };
        readonly Button btnLast = new Button { Text = "末页" };
        readonly Label lblPage = new Label { AutoSize = true, Margin = new Padding(8, 3, 0, 0) };
        int pageCurrent = 1;
        int pageSize = 20;

        public event EventPagingHandler EventPaging;

        public Pager()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            foreach (Button button in new[] { btnFirst, btnPrevious, btnNext, btnLast })
            {
                // The form limits the pager to 20 pixels; a 6 pt font keeps the captions inside the
                // buttons (under Mono a caption taller than its button is not drawn at all).
                button.Font = new Font(Font.FontFamily, 6f);
                button.Size = new Size(60, 20);
                button.Margin = new Padding(0, 0, 2, 0);
                panel.Controls.Add(button);
            }
            panel.Controls.Add(lblPage);
            Controls.Add(panel);
            btnFirst.Click += delegate { GoTo(1); };
            btnPrevious.Click += delegate { GoTo(PageCurrent - 1); };
            btnNext.Click += delegate { GoTo(PageCurrent + 1); };
            btnLast.Click += delegate { GoTo(PageCount); };
            Bind(false);
        }

        /// <summary>The page shown, 1-based; a smaller value is taken as 1.</summary>
        public int PageCurrent
        {
            get { return pageCurrent; }
            set { pageCurrent = Math.Max(1, value); }
        }

        /// <summary>Records per page, at least 1.</summary>
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = Math.Max(1, value); }
        }

        /// <summary>Total number of records, as the last EventPaging returned it.</summary>
        public int NMax { get; set; }

        public int PageCount { get; set; }

        public void Bind()
        {
            Bind(true);
        }

        /// <summary>
        /// With load true, raises EventPaging for PageCurrent and takes NMax from its answer; if the
        /// current page is now past the last one, the last page is loaded instead. Then refreshes
        /// the page count, the text and the buttons.
        /// </summary>
        public void Bind(bool load)
        {
            if (load && EventPaging != null)
                NMax = EventPaging(new EventPagingArg(PageCurrent));
            PageCount = (NMax + PageSize - 1) / PageSize;
            if (load && PageCount > 0 && PageCurrent > PageCount)
            {
                PageCurrent = PageCount;
                Bind(true);
                return;
            }
            lblPage.Text = String.Format("第 {0} / {1} 页，共 {2} 条", PageCurrent, Math.Max(PageCount, 1), NMax);
            btnFirst.Enabled = btnPrevious.Enabled = PageCurrent > 1;
            btnNext.Enabled = btnLast.Enabled = PageCurrent < PageCount;
        }

        void GoTo(int page)
        {
            PageCurrent = page;
            Bind(true);
        }
    }
}
