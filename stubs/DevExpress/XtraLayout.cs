// Stands in for DevExpress WinForms (DevExpress.XtraLayout): a LayoutControl that places each item's control in the
// item's bounds (Location/Size within the layout control), after the item's caption when TextVisible.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        internal Rectangle Bounds { get { return new Rectangle(Location, Size); } }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        public OwnedCollection<BaseLayoutItem> Items { get; } = new OwnedCollection<BaseLayoutItem>();
        public bool GroupBordersVisible { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;
        public LayoutControl() { Root = new LayoutControlGroup { Name = "Root", TextVisible = false, GroupBordersVisible = false }; }

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; root.Items.Changed = () => PerformLayout(); PerformLayout(); }
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        /// <summary>The caption width an item keeps before its control.</summary>
        int CaptionWidth(BaseLayoutItem item)
        {
            if (!item.TextVisible || string.IsNullOrEmpty(item.Text)) return 0;
            return item.TextSize.Width > 0 ? item.TextSize.Width + 4 : TextRenderer.MeasureText(item.Text, Font).Width + 4;
        }

        void Place(LayoutControlGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutControlGroup) { Place((LayoutControlGroup)item); continue; }
                Control control = (item as LayoutControlItem)?.Control;
                if (control == null) continue;
                Rectangle bounds = Rectangle.Inflate(item.Bounds, -2, -2);
                int caption = CaptionWidth(item);
                control.Bounds = new Rectangle(bounds.Left + caption, bounds.Top, bounds.Width - caption, bounds.Height);
            }
        }

        void Captions(LayoutControlGroup group, Graphics g, Brush brush)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutControlGroup) { Captions((LayoutControlGroup)item, g, brush); continue; }
                if (CaptionWidth(item) > 0) g.DrawString(item.Text, Font, brush, item.Location.X + 2, item.Location.Y + 4);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null) return;
            Place(root);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            using (Brush brush = new SolidBrush(ForeColor)) Captions(root, e.Graphics, brush);
        }
    }
}
