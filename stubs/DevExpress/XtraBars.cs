// Stands in for DevExpress WinForms (DevExpress.XtraBars, DevExpress.XtraBars.Ribbon): a ribbon on Windows Forms.
// RibbonControl is a tab strip with one tab per visible RibbonPage; each RibbonPageGroup is a captioned box on it,
// holding one Windows Forms control per linked bar item (a Button for BarButtonItem, a CheckBox for BarCheckItem,
// a Label for BarStaticItem, the caption and the repository item's editor for BarEditItem). The controls follow
// their items' Caption/Enabled/Visibility/Checked/EditValue and report clicks and edits back.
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
    /// <summary>
    /// Only Always and Never exist in this stub; DevExpress's BarItemVisibility also has
    /// OnlyInCustomizing and OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility { Always, Never }

    /// <summary>
    /// Carries nothing in this stub, unlike DevExpress, whose ItemClickEventArgs gives the clicked
    /// item through Item and its link through Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemCancelEventArgs : CancelEventArgs { }

    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public abstract class BarItem : Component
    {
        string caption;
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        internal readonly List<Control> Shown = new List<Control>();     // one control per group or status bar linking the item

        public string Caption { get { return caption; } set { caption = value; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { OnClick(); }

        internal virtual void OnClick() { ItemClick?.Invoke(this, new ItemClickEventArgs()); }

        /// <summary>Makes a control that shows this item.</summary>
        internal abstract Control CreateControl();

        internal Control Attach()
        {
            Control control = CreateControl();
            Shown.Add(control);
            Show(control);
            return control;
        }

        /// <summary>Brings a control that shows the item in line with it.</summary>
        internal virtual void Show(Control control)
        {
            control.Text = caption;
            control.Enabled = enabled;
            control.Visible = visibility != BarItemVisibility.Never;
        }

        internal void Refresh() { foreach (Control control in Shown) OnUiThread(control, () => Show(control)); }

        /// <summary>Runs a change of a control on the thread that owns it (the program sets items from its reading threads too).</summary>
        internal static void OnUiThread(Control control, Action change)
        {
            if (control != null && control.IsHandleCreated && control.InvokeRequired) control.BeginInvoke((MethodInvoker)(() => change()));
            else change();
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override Control CreateControl()
        {
            Button button = new Button { AutoSize = true, UseVisualStyleBackColor = true };
            button.Click += delegate { OnClick(); };
            return button;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override Control CreateControl()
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
                CheckedChanged?.Invoke(this, new ItemClickEventArgs());
            }
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override Control CreateControl()
        {
            CheckBox box = new CheckBox { AutoSize = true, AutoCheck = false, Appearance = Appearance.Button };
            box.Click += delegate { OnClick(); };
            return box;
        }

        internal override void Show(Control control)
        {
            base.Show(control);
            ((CheckBox)control).Checked = isChecked;
        }
    }

    /// <summary>An item that shows an editor made from its Edit (a RepositoryItem) beside its caption.</summary>
    public class BarEditItem : BarItem
    {
        RepositoryItem edit;
        object editValue;
        public event EventHandler EditValueChanged;
        public event ItemCancelEventHandler ShowingEditor;

        public RepositoryItem Edit
        {
            get { return edit; }
            set { edit = value; foreach (Control panel in Shown) FillEditor(panel); }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (Control panel in Shown) OnUiThread(panel, () => EditorOf(panel)?.ShowValue(value));
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        static IEditor EditorOf(Control panel)
        {
            return panel.Controls.Count > 1 ? panel.Controls[1] as IEditor : null;
        }

        internal override Control CreateControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            panel.Controls.Add(new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            FillEditor(panel);
            return panel;
        }

        void FillEditor(Control panel)
        {
            while (panel.Controls.Count > 1) panel.Controls[1].Dispose();
            if (edit == null) return;
            Control editor = edit.CreateEditor();
            // The editor width is fixed at 100 in this stub, whereas DevExpress takes it from the
            // item's EditWidth.
            editor.Width = 100;
            IEditor ie = (IEditor)editor;
            ie.ShowValue(editValue);
            ie.EditValueChanged += delegate { EditValue = ie.EditValue; };
            editor.Enter += delegate
            {
                ItemCancelEventArgs e = new ItemCancelEventArgs();
                ShowingEditor?.Invoke(this, e);
                if (e.Cancel) panel.Parent?.SelectNextControl(editor, true, true, true, true);
            };
            panel.Controls.Add(editor);
        }

        internal override void Show(Control panel)
        {
            panel.Controls[0].Text = Caption;
            panel.Controls[0].Visible = !string.IsNullOrEmpty(Caption);
            panel.Enabled = Enabled;
            panel.Visible = Visibility != BarItemVisibility.Never;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>The ribbon: a tab per visible page, SelectedPageChanged when another page is shown.</summary>
    public class RibbonControl : UserControl
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 150;
            Controls.Add(tabs);
            Pages.Added = page => { page.Ribbon = this; ShowPages(); };
            tabs.SelectedIndexChanged += delegate { CheckSelection(); };
        }

        RibbonPage shownPage;                         // the page SelectedPageChanged last told of

        /// <summary>Raises SelectedPageChanged when another page is selected (the tab strip tells only once it has a window).</summary>
        void CheckSelection()
        {
            RibbonPage now = SelectedPage;
            if (now == shownPage) return;
            shownPage = now;
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        public OwnedCollection<RibbonPage> Pages { get; } = new OwnedCollection<RibbonPage>();
        public OwnedCollection<BarItem> Items { get; } = new OwnedCollection<BarItem>();
        public OwnedCollection<RepositoryItem> RepositoryItems { get; } = new OwnedCollection<RepositoryItem>();
        public RibbonStatusBar StatusBar { get; set; }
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
        }

        internal RibbonControl Ribbon;
        public OwnedCollection<RibbonPageGroup> Groups { get; } = new OwnedCollection<RibbonPageGroup>();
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
            ItemLinks.Added = item => flow.Controls.Add(item.Attach());
        }

        public OwnedCollection<BarItem> ItemLinks { get; } = new OwnedCollection<BarItem>();
        public string Text { get { return Box.Text; } set { Box.Text = value; } }
        bool visible = true;
        public bool Visible { get { return visible; } set { visible = value; BarItem.OnUiThread(Box, () => Box.Visible = value); } }
    }

    /// <summary>The strip under the form that shows its item links in a row.</summary>
    public class RibbonStatusBar : FlowLayoutPanel
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 27;
            WrapContents = false;
            ItemLinks.Added = item => Controls.Add(item.Attach());
        }

        public OwnedCollection<BarItem> ItemLinks { get; } = new OwnedCollection<BarItem>();
        public RibbonControl Ribbon { get; set; }
    }
}
