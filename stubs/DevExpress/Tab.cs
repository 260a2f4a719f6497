// Stand-in for DevExpress: the tab control (DevExpress.XtraTab) that FileConvertAR and GeoUtil2.0 use, built on
// TabControl. TabPages holds every page; a page whose PageVisible is false is taken off the strip and keeps its
// index, and showing it again puts it back in its place.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs { }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl Owner;

        public bool PageVisible
        {
            get => pageVisible;
            set { if (pageVisible == value) return; pageVisible = value; Owner?.ShowPage(this); }
        }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }

        protected override void InsertItem(int index, XtraTabPage page)
        {
            base.InsertItem(index, page);
            page.Owner = owner;
            owner.ShowPage(page);
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage shown;

        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

        /// <summary>Every page, visible or not.</summary>
        public new XtraTabPageCollection TabPages { get; }
        internal TabPageCollection Strip => base.TabPages;

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && Strip.Contains(value)) SelectedTab = value; }
        }

        /// <summary>The index of the selected page among all pages, hidden ones included.</summary>
        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        /// <summary>Puts the page on the strip at its place among the visible pages, or takes it off.</summary>
        internal void ShowPage(XtraTabPage page)
        {
            bool on = Strip.Contains(page);
            if (page.PageVisible && !on)
            {
                int at = 0;
                foreach (var p in TabPages) { if (p == page) break; if (Strip.Contains(p)) at++; }
                var keep = SelectedTab;
                Strip.Insert(at, page);
                if (keep != null) SelectedTab = keep;
            }
            else if (!page.PageVisible && on)
                Strip.Remove(page);
            CheckSelected();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckSelected();
        }

        void CheckSelected()
        {
            var now = SelectedTabPage;
            if (now == shown) return;
            shown = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
