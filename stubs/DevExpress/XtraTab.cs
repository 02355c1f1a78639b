// Stands in for DevExpress WinForms (DevExpress.XtraTab): a Windows Forms TabControl whose pages can be hidden
// (PageVisible) and shown again at their place.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// This stub derives from the Windows Forms TabControl, so hiding a page takes it out of
    /// TabPages and showing it reinserts it at its place. In DevExpress, TabPages keeps hidden
    /// pages too.
    /// </summary>
    public class XtraTabControl : TabControl
    {
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();     // every page in its order, hidden ones too
        bool arranging;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && value.PageVisible) SelectedTab = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XtraTabPage page = e.Control as XtraTabPage;
            if (arranging || page == null || pages.Contains(page)) return;
            pages.Add(page);
            page.Owner = this;
            if (!page.PageVisible) Arrange();
        }

        /// <summary>Shows the visible pages in their order.</summary>
        internal void Arrange()
        {
            arranging = true;
            try
            {
                TabPage selected = SelectedTab;
                int shown = 0;
                foreach (XtraTabPage page in pages)
                {
                    if (!page.PageVisible) { if (TabPages.Contains(page)) TabPages.Remove(page); continue; }
                    if (shown >= TabPages.Count || TabPages[shown] != page)
                    {
                        if (TabPages.Contains(page)) TabPages.Remove(page);
                        TabPages.Insert(shown, page);
                    }
                    shown++;
                }
                if (selected != null && TabPages.Contains(selected)) SelectedTab = selected;
            }
            finally { arranging = false; }
        }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;

        public bool PageVisible
        {
            get { return pageVisible; }
            set { if (pageVisible == value) return; pageVisible = value; Owner?.Arrange(); }
        }
    }
}
