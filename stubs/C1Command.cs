// Stand-in for ComponentOne's C1.Win.C1Command (not available here): C1DockingTab is a TabControl
// whose pages can be hidden (TabVisible) and whose SelectedIndexChanging can cancel a switch;
// C1DockablePanel is a Panel; C1TopicBar lists pages of links and raises LinkClick. Only the
// members the program calls; the look settings are kept and do nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public enum TabStyleEnum { Standard, Rounded, Office2003, Sloping, Office }
    public enum VisualStyle { Custom, System, Office2007Silver }

    public class SelectedIndexChangingEventArgs : CancelEventArgs { }

    public delegate void SelectedIndexChangingEventHandler(object sender, SelectedIndexChangingEventArgs e);

    public class C1DockingTabPage : TabPage
    {
        private bool tabVisible = true;
        internal C1DockingTab Owner;

        /// <summary>False takes the page's tab off the strip; the page keeps its index.</summary>
        public bool TabVisible
        {
            get { return tabVisible; }
            set
            {
                if (tabVisible == value) return;
                tabVisible = value;
                Owner?.ShowPage(this);
            }
        }

        public Color TabBackColor { get; set; }
        public Color TabBackColorSelected { get; set; }
        public string CaptionText { get; set; }
    }

    /// <summary>All pages of a docking tab, hidden ones included, in the order they were added.</summary>
    public class C1DockingTabPageCollection
    {
        private readonly List<C1DockingTabPage> pages;
        internal C1DockingTabPageCollection(List<C1DockingTabPage> pages) { this.pages = pages; }

        public C1DockingTabPage this[int index] => pages[index];
        public int Count => pages.Count;
    }

    public class C1DockingTab : TabControl, ISupportInitialize
    {
        private readonly List<C1DockingTabPage> pages = new List<C1DockingTabPage>();
        private bool showingPage;

        public C1DockingTab()
        {
            TabPages = new C1DockingTabPageCollection(pages);
            ControlAdded += (s, e) =>
            {
                if (e.Control is C1DockingTabPage page && page.Owner != this)
                {
                    page.Owner = this;
                    pages.Add(page);
                }
            };
        }

        /// <summary>Raised before another page is selected, while SelectedIndex is still the old one.</summary>
        public event SelectedIndexChangingEventHandler SelectedIndexChanging;

        public new C1DockingTabPageCollection TabPages { get; }

        public Color TabAreaBackColor { get; set; }
        public int TabsSpacing { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public VisualStyle VisualStyleBase { get; set; }
        public TabStyleEnum TabStyle { get; set; }
        public bool TabAreaBorder { get; set; }
        public StringAlignment TabTextAlignment { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            if (showingPage || e.Cancel) return;
            SelectedIndexChangingEventArgs args = new SelectedIndexChangingEventArgs();
            SelectedIndexChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        internal void ShowPage(C1DockingTabPage page)
        {
            showingPage = true;
            try
            {
                if (!page.TabVisible)
                {
                    base.TabPages.Remove(page);
                    return;
                }
                int position = 0;
                foreach (C1DockingTabPage other in pages)
                {
                    if (other == page) break;
                    if (other.TabVisible) position++;
                }
                base.TabPages.Insert(position, page);
            }
            finally { showingPage = false; }
        }
    }

    public class C1DockablePanel : Panel { }

    public class C1TopicLink
    {
        public C1TopicLink(string text) { Text = text; }

        public string Text { get; set; }
        public C1TopicPage TopicPage { get; internal set; }
        public int Index => TopicPage == null ? -1 : TopicPage.Links.IndexOf(this);
    }

    public class C1TopicLinkCollection : List<C1TopicLink>
    {
        private readonly C1TopicPage page;
        internal C1TopicLinkCollection(C1TopicPage page) { this.page = page; }

        public new void Add(C1TopicLink link)
        {
            link.TopicPage = page;
            base.Add(link);
            page.Bar?.LayOut();
        }
    }

    public class C1TopicPage
    {
        public C1TopicPage(string text)
        {
            Text = text;
            Links = new C1TopicLinkCollection(this);
        }

        public string Text { get; set; }
        public C1TopicLinkCollection Links { get; }
        public C1TopicBar Bar { get; internal set; }
        public int Index => Bar == null ? -1 : Bar.Pages.IndexOf(this);
    }

    public class C1TopicPageCollection : List<C1TopicPage>
    {
        private readonly C1TopicBar bar;
        internal C1TopicPageCollection(C1TopicBar bar) { this.bar = bar; }

        public new void Add(C1TopicPage page)
        {
            page.Bar = bar;
            base.Add(page);
            bar.LayOut();
        }
    }

    public class C1TopicBarClickEventArgs : EventArgs
    {
        public C1TopicBarClickEventArgs(C1TopicLink link) { Link = link; }
        public C1TopicLink Link { get; }
    }

    public delegate void C1TopicBarClickEventHandler(object sender, C1TopicBarClickEventArgs e);

    /// <summary>Each page shows as a bold title over its links; clicking a link raises LinkClick.</summary>
    public class C1TopicBar : Panel
    {
        public C1TopicBar()
        {
            Pages = new C1TopicPageCollection(this);
            AutoScroll = true;
        }

        public event C1TopicBarClickEventHandler LinkClick;

        public C1TopicPageCollection Pages { get; }

        internal void LayOut()
        {
            Controls.Clear();
            int y = 4;
            foreach (C1TopicPage page in Pages)
            {
                // Page titles are plain labels here, so clicking one does nothing, unlike
                // C1TopicBar, whose pages expand and collapse when their title is clicked.
                Label title = new Label { Text = page.Text, Location = new Point(4, y), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
                Controls.Add(title);
                y += 22;
                foreach (C1TopicLink link in page.Links)
                {
                    LinkLabel label = new LinkLabel { Text = link.Text, Location = new Point(14, y), AutoSize = true, Tag = link };
                    label.LinkClicked += (s, e) => LinkClick?.Invoke(this, new C1TopicBarClickEventArgs((C1TopicLink)((Control)s).Tag));
                    Controls.Add(label);
                    y += 20;
                }
                y += 6;
            }
        }
    }
}
