// Stands in for DevExpress WinForms (DevExpress.XtraBars, DevExpress.XtraBars.Ribbon): a ribbon on Windows Forms.
// RibbonControl is a tab strip with one tab per visible RibbonPage; each RibbonPageGroup is a captioned box on it,
// holding one Windows Forms control per linked bar item (a Button for BarButtonItem, a CheckBox for BarCheckItem,
// a Label for BarStaticItem, the caption and the repository item's editor for BarEditItem). The controls are named
// after their items, follow their Caption/Enabled/Visibility/Checked/EditValue and report clicks and edits back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    /// <summary>One showing of an item in a group or status bar; Control is what shows it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        internal Control Control;
    }

    public class BarItemLinkCollection : OwnedCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item) { return Add(item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }
    }

    public class BarItems : OwnedCollection<BarItem> { }

    public abstract class BarItem : Component
    {
        string caption, name;
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        internal readonly List<BarItemLink> Links = new List<BarItemLink>();

        public int Id { get; set; }

        public string Name
        {
            get { return name; }
            set { name = value; foreach (BarItemLink link in Links) link.Control.Name = value; }
        }

        public string Caption { get { return caption; } set { caption = value; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { OnClick(Links.Count > 0 ? Links[0] : null); }

        internal virtual void OnClick(BarItemLink link) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, link)); }

        /// <summary>Makes the control that shows this item for a link.</summary>
        internal abstract Control CreateControl(BarItemLink link);

        internal Control Attach(BarItemLink link)
        {
            Links.Add(link);
            link.Control = CreateControl(link);
            link.Control.Name = Name;
            Show(link);
            return link.Control;
        }

        internal void Detach(BarItemLink link)
        {
            Links.Remove(link);
            link.Control?.Dispose();
            link.Control = null;
        }

        /// <summary>Brings a link's control in line with the item.</summary>
        internal virtual void Show(BarItemLink link)
        {
            link.Control.Text = caption;
            link.Control.Enabled = enabled;
            link.Control.Visible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
        }

        internal void Refresh() { foreach (BarItemLink link in Links) OnUiThread(link.Control, () => Show(link)); }

        /// <summary>Runs a change of a control on the thread that owns it (the program sets items from its reading threads too).</summary>
        internal static void OnUiThread(Control control, Action change)
        {
            if (control != null && control.IsHandleCreated && control.InvokeRequired) control.BeginInvoke((MethodInvoker)(() => change()));
            else change();
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override Control CreateControl(BarItemLink link)
        {
            Button button = new Button { AutoSize = true, UseVisualStyleBackColor = true };
            button.Click += delegate { OnClick(link); };
            return button;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override Control CreateControl(BarItemLink link)
        {
            return new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(0, 6, 0, 0) };
        }
    }

    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Refresh();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, Links.Count > 0 ? Links[0] : null));
            }
        }

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        internal override Control CreateControl(BarItemLink link)
        {
            CheckBox box = new CheckBox { AutoSize = true, AutoCheck = false, Appearance = Appearance.Button };
            box.Click += delegate { OnClick(link); };
            return box;
        }

        internal override void Show(BarItemLink link)
        {
            base.Show(link);
            ((CheckBox)link.Control).Checked = isChecked;
        }
    }

    /// <summary>An item that shows an editor made from its Edit (a RepositoryItem) beside its caption.</summary>
    public class BarEditItem : BarItem
    {
        RepositoryItem edit;
        object editValue;
        public int Width { get; set; } = 100;
        public event EventHandler EditValueChanged;
        public event ItemCancelEventHandler ShowingEditor;

        public RepositoryItem Edit
        {
            get { return edit; }
            set { edit = value; foreach (BarItemLink link in Links) FillEditor(link); }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (BarItemLink link in Links) OnUiThread(link.Control, () => EditorOf(link)?.ShowValue(value));
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        static IEditor EditorOf(BarItemLink link)
        {
            return link.Control != null && link.Control.Controls.Count > 1 ? link.Control.Controls[1] as IEditor : null;
        }

        internal override Control CreateControl(BarItemLink link)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            panel.Controls.Add(new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            link.Control = panel;
            FillEditor(link);
            return panel;
        }

        void FillEditor(BarItemLink link)
        {
            Control panel = link.Control;
            while (panel.Controls.Count > 1) panel.Controls[1].Dispose();
            if (edit == null) return;
            Control editor = edit.CreateEditor();
            editor.Width = Width;
            IEditor ie = (IEditor)editor;
            ie.ShowValue(editValue);
            ie.EditValueChanged += delegate { EditValue = ie.EditValue; };
            editor.Enter += delegate
            {
                ItemCancelEventArgs e = new ItemCancelEventArgs(this, link);
                ShowingEditor?.Invoke(this, e);
                if (e.Cancel) panel.Parent?.SelectNextControl(editor, true, true, true, true);
            };
            panel.Controls.Add(editor);
        }

        internal override void Show(BarItemLink link)
        {
            Control panel = link.Control;
            panel.Controls[0].Text = Caption;
            panel.Controls[0].Visible = !string.IsNullOrEmpty(Caption);
            panel.Enabled = Enabled;
            panel.Visible = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageCollection : OwnedCollection<RibbonPage> { }

    public class RibbonPageGroupCollection : OwnedCollection<RibbonPageGroup> { }

    public class RepositoryItemCollection : OwnedCollection<RepositoryItem> { }

    /// <summary>The ribbon: a tab per visible page, SelectedPageChanged when another page is shown.</summary>
    public class RibbonControl : UserControl, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 150;
            Controls.Add(tabs);
            Pages.Added = page => { page.Ribbon = this; ShowPages(); };
            Pages.Removed = page => { page.Ribbon = null; ShowPages(); };
            tabs.SelectedIndexChanged += delegate { CheckSelection(); };
        }

        RibbonPage shownPage;                         // the page SelectedPageChanged last told of
        bool initializing;

        /// <summary>Raises SelectedPageChanged when another page is selected (the tab strip tells only once it has a window).</summary>
        void CheckSelection()
        {
            RibbonPage now = SelectedPage;
            if (now == shownPage) return;
            shownPage = now;
            if (!initializing) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarItems Items { get; } = new BarItems();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public event EventHandler SelectedPageChanged;

        public RibbonPage SelectedPage
        {
            get { return tabs.SelectedTab?.Tag as RibbonPage; }
            set { if (value != null && value.Visible && value.Ribbon == this) BarItem.OnUiThread(tabs, () => { tabs.SelectedTab = value.Tab; CheckSelection(); }); }
        }

        /// <summary>Shows the visible pages in their order, keeping the selected one where it can.</summary>
        internal void ShowPages()
        {
            RibbonPage selected = SelectedPage;
            List<TabPage> wanted = new List<TabPage>();
            foreach (RibbonPage page in Pages) if (page.Visible) wanted.Add(page.Tab);
            bool same = wanted.Count == tabs.TabPages.Count;
            for (int i = 0; same && i < wanted.Count; i++) same = tabs.TabPages[i] == wanted[i];
            if (same) return;
            tabs.SuspendLayout();
            for (int i = tabs.TabPages.Count - 1; i >= 0; i--) if (!wanted.Contains(tabs.TabPages[i])) tabs.TabPages.RemoveAt(i);
            for (int i = 0; i < wanted.Count; i++)
            {
                if (i < tabs.TabPages.Count && tabs.TabPages[i] == wanted[i]) continue;
                if (tabs.TabPages.Contains(wanted[i])) tabs.TabPages.Remove(wanted[i]);
                tabs.TabPages.Insert(i, wanted[i]);
            }
            tabs.ResumeLayout();
            if (selected != null && selected.Visible) SelectedPage = selected;
            foreach (Control tab in tabs.TabPages) tab.Visible = tab == tabs.SelectedTab;   // Mono leaves a page hidden once its neighbours are taken out
            CheckSelection();
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; shownPage = SelectedPage; }
    }

    public class RibbonPage : Component
    {
        bool visible = true;
        internal readonly TabPage Tab = new TabPage();
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };

        public RibbonPage()
        {
            Tab.Tag = this;
            Tab.Controls.Add(flow);
            Groups.Added = group => flow.Controls.Add(group.Box);
            Groups.Removed = group => flow.Controls.Remove(group.Box);
        }

        internal RibbonControl Ribbon;
        public RibbonPage(string text) : this() { Text = text; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        public string Name { get; set; }
        public string Text { get { return Tab.Text; } set { Tab.Text = value; } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Ribbon != null) BarItem.OnUiThread(Ribbon, Ribbon.ShowPages); }
        }
    }

    public class RibbonPageGroup : Component
    {
        internal readonly GroupBox Box = new GroupBox { Width = 220, Height = 120 };
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        public RibbonPageGroup()
        {
            Box.Controls.Add(flow);
            ItemLinks.Added = link => flow.Controls.Add(link.Item.Attach(link));
            ItemLinks.Removed = link => link.Item.Detach(link);
        }

        public RibbonPageGroup(string text) : this() { Text = text; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public string Name { get; set; }
        public string Text { get { return Box.Text; } set { Box.Text = value; } }
        bool visible = true;
        public bool Visible { get { return visible; } set { visible = value; BarItem.OnUiThread(Box, () => Box.Visible = value); } }
        public bool ShowCaptionButton { get; set; }
    }

    /// <summary>The strip under the form that shows its item links in a row.</summary>
    public class RibbonStatusBar : FlowLayoutPanel
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 27;
            WrapContents = false;
            ItemLinks.Added = link => Controls.Add(link.Item.Attach(link));
            ItemLinks.Removed = link => link.Item.Detach(link);
        }

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonControl Ribbon { get; set; }
    }
}
