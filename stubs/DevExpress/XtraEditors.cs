// Stands in for DevExpress WinForms (DevExpress.XtraEditors, DevExpress.Utils): the editors ReadY's forms use,
// each one a Windows Forms control of the matching kind. Only the members the program and its designers use.
// An editor's Properties is its RepositoryItem; a change of EditValue first raises Properties.EditValueChanging
// (ChangingEventArgs can cancel it or change the new value), then EditValueChanged.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    /// <summary>
    /// These settings are only stored: no code in this stub reads them, so setting a font or colour
    /// here changes nothing on screen, unlike DevExpress, where Appearance governs how the control
    /// is drawn.
    /// </summary>
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    /// <summary>A collection that tells its owner of each item added and of every change.</summary>
    public class OwnedCollection<T> : Collection<T>
    {
        internal Action<T> Added;
        internal Action Changed;
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Added?.Invoke(item); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Added?.Invoke(item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    /// <summary>A control that draws itself (the chart, the gauges); Repaint may be called from any thread.</summary>
    public class DrawnControl : Control
    {
        public DrawnControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        internal void Repaint()
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate); else Invalidate();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum PictureSizeMode { Clip, Zoom }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue) { NewValue = newValue; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; this.description = description; }
        internal Action Changed;
        string description;
        public object Value { get; }
        public string Description { get { return description; } set { description = value; Changed?.Invoke(); } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor; a BarEditItem shows its Edit through CreateEditor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Action Changed;                      // tells the owning editor a setting changed
        BorderStyles borderStyle;
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Changed?.Invoke(); } }
        public event ChangingEventHandler EditValueChanging;
        /// <summary>
        /// Both are empty here, so each setting made between them applies and raises Changed at
        /// once, whereas DevExpress holds back updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Raises EditValueChanging; false when cancelled, else value holds the (maybe changed) new value.</summary>
        internal bool RaiseChanging(object editor, ref object value)
        {
            ChangingEventArgs e = new ChangingEventArgs(value);
            EditValueChanging?.Invoke(editor, e);
            if (e.Cancel) return false;
            value = e.NewValue;
            return true;
        }

        /// <summary>Takes an editor's new value through EditValueChanging; the editor shows the value that stands. True when it changed.</summary>
        internal bool Change(IEditor editor, object newValue)
        {
            object old = editor.EditValue;
            if (Equals(newValue, old)) return false;
            bool changed = RaiseChanging(editor, ref newValue);
            editor.ShowValue(changed ? newValue : old);
            return changed;
        }

        internal virtual Control CreateEditor() { return new TextEdit(this as RepositoryItemTextEdit ?? new RepositoryItemTextEdit()); }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    /// <summary>
    /// CreateEditor is inherited, so a bar editor made from this is a single-line TextEdit, not the
    /// multiline memo DevExpress shows.
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemMemoExEdit : RepositoryItemTextEdit { }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit { }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public RepositoryItemComboBox() { Items.Changed = () => Changed?.Invoke(); }
        public DevExpress.Utils.OwnedCollection<object> Items { get; } = new DevExpress.Utils.OwnedCollection<object>();
        internal override Control CreateEditor() { return new ComboBoxEdit(this); }
    }

    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        internal override Control CreateEditor() { return new DateEdit(this); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemTextEdit
    {
        internal override Control CreateEditor() { return new TimeEdit(this); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal override Control CreateEditor() { return new CheckEdit(this); }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items.Changed = () => Changed?.Invoke();
            Items.Added = item => item.Changed = () => Changed?.Invoke();
        }
        public DevExpress.Utils.OwnedCollection<RadioGroupItem> Items { get; } = new DevExpress.Utils.OwnedCollection<RadioGroupItem>();
        internal override Control CreateEditor() { return new RadioGroup(this); }
    }

    /// <summary>
    /// CreateEditor is inherited, so a bar editor made from this is a plain TextEdit with no spin
    /// buttons, unlike the DevExpress SpinEdit.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItemTextEdit { }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10;
        public int Minimum { get { return minimum; } set { minimum = value; Changed?.Invoke(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Changed?.Invoke(); } }
        public int Step { get { return step; } set { step = value; Changed?.Invoke(); } }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemTextEdit
    {
        string nullText = "";
        public string NullText { get { return nullText; } set { nullText = value; Changed?.Invoke(); } }
        public PopupContainerControl PopupControl { get; set; }
        internal override Control CreateEditor() { return new PopupContainerEdit(this); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; Changed?.Invoke(); } }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>What every editor offers to a BarEditItem that shows it.</summary>
    internal interface IEditor
    {
        object EditValue { get; }
        event EventHandler EditValueChanged;
        void ShowValue(object value);                 // shows a value set from outside, raising nothing
    }

    internal static class EditorText
    {
        /// <summary>Reads typed text as a value of the type the editor held before (int stays int), else as text.</summary>
        internal static object Parse(string text, object old)
        {
            if (old == null || old is string) return text;
            try { return Convert.ChangeType(text, old.GetType(), CultureInfo.CurrentCulture); }
            catch (Exception) { return text; }
        }
        internal static string Show(object value) { return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
    }

    public class TextEdit : TextBox, IEditor
    {
        readonly RepositoryItemTextEdit properties;
        object value;
        bool showing;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        internal TextEdit(RepositoryItemTextEdit properties) { this.properties = properties; }
        public RepositoryItemTextEdit Properties { get { return properties; } }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return value; }
            set { Change(value); }
        }

        void Change(object newValue) { if (properties.Change(this, newValue)) EditValueChanged?.Invoke(this, EventArgs.Empty); }

        public void ShowValue(object v)
        {
            value = v;
            string text = EditorText.Show(v);
            if (base.Text == text) return;
            showing = true;
            try { base.Text = text; } finally { showing = false; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!showing && EditorText.Show(value) != base.Text) Change(EditorText.Parse(base.Text, value));
            base.OnTextChanged(e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit()) { Multiline = true; ScrollBars = ScrollBars.Vertical; }
    }

    public class HyperLinkEdit : LinkLabel
    {
        public RepositoryItemHyperLinkEdit Properties { get; } = new RepositoryItemHyperLinkEdit();
        /// <summary>
        /// Setting it here raises neither EditValueChanging nor EditValueChanged, unlike a
        /// DevExpress editor, where a new EditValue raises both.
        /// </summary>
        public object EditValue { get { return Text; } set { Text = EditorText.Show(value); } }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            string link = Text.Contains("://") ? Text : "http://" + Text;
            try { System.Diagnostics.Process.Start(link); } catch (Exception) { }
        }
    }

    public class LabelControl : Label
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        /// <summary>
        /// Only stored: it hides Label.BorderStyle and is never applied, so the label's border does
        /// not change, whereas in DevExpress it sets the border drawn around the label.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
    }

    public class SimpleButton : Button
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckEdit : CheckBox, IEditor
    {
        readonly RepositoryItemCheckEdit properties;
        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }
        internal CheckEdit(RepositoryItemCheckEdit properties)
        {
            this.properties = properties;
            AutoCheck = false;                        // a click goes through EditValueChanging first
        }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// No setter here: code can change the check only through ShowValue or Checked, and neither
        /// raises EditValueChanging or EditValueChanged; in DevExpress, EditValue can be set and
        /// raises both.
        /// </summary>
        public object EditValue { get { return Checked; } }
        public void ShowValue(object v) { Checked = v != null && Convert.ToBoolean(v); }

        protected override void OnClick(EventArgs e)
        {
            if (properties.Change(this, !Checked)) EditValueChanged?.Invoke(this, EventArgs.Empty);
            base.OnClick(e);
        }
    }

    public class ComboBoxEdit : ComboBox, IEditor
    {
        readonly RepositoryItemComboBox properties;
        object value;
        bool showing;
        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            this.properties = properties;
            properties.Changed += FillItems;
            FillItems();
        }
        public RepositoryItemComboBox Properties { get { return properties; } }
        public event EventHandler EditValueChanged;

        void FillItems()
        {
            showing = true;
            try
            {
                Items.Clear();
                foreach (object item in properties.Items) Items.Add(item);
            }
            finally { showing = false; }
            ShowValue(value);
        }

        public object EditValue
        {
            get { return value; }
            set { Change(value); }
        }

        void Change(object newValue) { if (properties.Change(this, newValue)) EditValueChanged?.Invoke(this, EventArgs.Empty); }

        public void ShowValue(object v)
        {
            value = v;
            showing = true;
            try
            {
                int index = v == null ? -1 : Items.IndexOf(v);
                SelectedIndex = index;
                if (index < 0) Text = EditorText.Show(v);
            }
            finally { showing = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!showing && SelectedIndex >= 0) Change(Items[SelectedIndex]);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            if (!showing) Change(Text);
            base.OnTextUpdate(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Changed -= FillItems;
            base.Dispose(disposing);
        }
    }

    public class DateEdit : DateTimePicker, IEditor
    {
        readonly RepositoryItemTextEdit properties;
        object value;
        bool showing;
        public DateEdit() : this(new RepositoryItemDateEdit()) { }
        internal DateEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            Format = DateTimePickerFormat.Short;
            ShowValue(null);
        }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return value; }
            set { Change(value); }
        }

        public DateTime DateTime
        {
            get { return value is DateTime ? (DateTime)value : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>The text the editor shows; empty while it holds no date.</summary>
        public override string Text { get { return value == null ? "" : base.Text; } set { base.Text = value; } }

        void Change(object newValue) { if (properties.Change(this, newValue)) EditValueChanged?.Invoke(this, EventArgs.Empty); }

        public void ShowValue(object v)
        {
            if (v is string && DateTime.TryParse((string)v, out DateTime parsed)) v = parsed;
            value = v;
            showing = true;
            try
            {
                if (v is DateTime && (DateTime)v >= MinDate && (DateTime)v <= MaxDate) Value = (DateTime)v;
                CustomFormat = " ";
                Format = v == null ? DateTimePickerFormat.Custom : TimeFormat;
            }
            finally { showing = false; }
        }

        internal virtual DateTimePickerFormat TimeFormat { get { return DateTimePickerFormat.Short; } }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!showing) Change(Value);
            base.OnValueChanged(e);
        }
    }

    public class TimeEdit : DateEdit
    {
        public TimeEdit() : this(new RepositoryItemTimeEdit()) { }
        internal TimeEdit(RepositoryItemTextEdit properties) : base(properties) { ShowUpDown = true; ShowValue(null); }
        public DateTime Time { get { return DateTime; } set { DateTime = value; } }
        internal override DateTimePickerFormat TimeFormat { get { return DateTimePickerFormat.Time; } }
    }

    /// <summary>Radio buttons, one per Properties.Items entry; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : FlowLayoutPanel, IEditor
    {
        readonly RepositoryItemRadioGroup properties;
        object value;
        int index = -1;                               // kept apart from the value: several items may hold the same value
        public RadioGroup() : this(new RepositoryItemRadioGroup()) { }
        internal RadioGroup(RepositoryItemRadioGroup properties)
        {
            this.properties = properties;
            properties.Changed += FillButtons;
            FillButtons();
        }
        public RepositoryItemRadioGroup Properties { get { return properties; } }
        public event EventHandler EditValueChanged;

        void FillButtons()
        {
            while (Controls.Count > 0) Controls[0].Dispose();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                int at = i;
                RadioButton button = new RadioButton { Text = properties.Items[i].Description, AutoSize = true, AutoCheck = false };
                button.Click += delegate { SelectedIndex = at; };
                Controls.Add(button);
            }
            ShowValue(value);
        }

        int IndexOf(object v)
        {
            if (index >= 0 && index < properties.Items.Count && Equals(properties.Items[index].Value, v)) return index;
            for (int i = 0; i < properties.Items.Count; i++) if (Equals(properties.Items[i].Value, v)) return i;
            return -1;
        }

        public object EditValue
        {
            get { return value; }
            set { Choose(IndexOf(value), value); }
        }

        public int SelectedIndex
        {
            get { return index; }
            set { Choose(value, value >= 0 && value < properties.Items.Count ? properties.Items[value].Value : null); }
        }

        void Choose(int newIndex, object newValue)
        {
            if (!Equals(newValue, value))
            {
                object asked = newValue;
                if (!properties.RaiseChanging(this, ref newValue)) return;
                if (!Equals(asked, newValue)) newIndex = IndexOf(newValue);     // the handler chose another value
            }
            else if (newIndex == index) return;
            bool changed = !Equals(newValue, value);
            value = newValue;
            index = newIndex;
            Check();
            if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ShowValue(object v)
        {
            index = IndexOf(v);
            value = v;
            Check();
        }

        void Check() { for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == index; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Changed -= FillButtons;
            base.Dispose(disposing);
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            Properties.Changed += delegate
            {
                SizeMode = Properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
                BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            };
        }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        /// <summary>The picture.</summary>
        public object EditValue
        {
            get { return Image; }
            // Any value that is not an Image, such as a byte array, clears the picture here,
            // whereas the DevExpress PictureEdit also loads a picture from image bytes.
            set { Image = value as Image; }
        }
    }

    /// <summary>A bar whose Properties give its range and step.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties.Changed += ApplyProperties; }
        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();

        void ApplyProperties()
        {
            Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            Maximum = Properties.Maximum;
            Step = Properties.Step;
        }

        /// <summary>Goes back to the start of the range.</summary>
        public void Reset() { Value = Minimum; }
    }

    /// <summary>A button painted in Color; a click opens the colour dialog.</summary>
    public class ColorEdit : Button
    {
        Color color;
        public ColorEdit() { Color = Color.Empty; }
        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return color; }
            set
            {
                bool changed = color != value;
                color = value;
                BackColor = value.IsEmpty ? SystemColors.Control : value;
                Text = value.IsEmpty ? "" : value.IsNamedColor ? value.Name : string.Format("{0}, {1}, {2}", value.R, value.G, value.B);
                if (changed) ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog { Color = color })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
        }
    }

    /// <summary>Two panels and a splitter. Horizontal puts the panels side by side; SplitterPosition is the first panel's size.</summary>
    public class SplitContainerControl : SplitContainer
    {
        int position;                                 // the position asked for, kept while the control is too small for it
        bool applying;

        public SplitContainerControl()
        {
            Orientation = Orientation.Vertical;
            base.SplitterMoved += delegate
            {
                if (!applying) position = SplitterDistance;
                SplitterMoved?.Invoke(this, EventArgs.Empty);
            };
        }

        public new event EventHandler SplitterMoved;

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; Apply(); }
        }

        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { position = value; Apply(); }
        }

        void Apply()
        {
            int room = (Orientation == Orientation.Vertical ? Width : Height) - SplitterWidth - Panel2MinSize;
            int distance = Math.Max(Panel1MinSize, Math.Min(position, room));
            if (position <= 0 || distance == SplitterDistance || distance > room) return;
            applying = true;
            try { SplitterDistance = distance; } finally { applying = false; }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Apply();
        }
    }

    /// <summary>A panel that a PopupContainerEdit shows under itself when opened.</summary>
    public class PopupContainerControl : Panel
    {
        public PopupContainerControl() { Visible = false; }
    }

    /// <summary>A button that opens Properties.PopupControl under itself; its text is NullText until a value is set.</summary>
    public class PopupContainerEdit : Button, IEditor
    {
        readonly RepositoryItemPopupContainerEdit properties;
        object value;
        internal PopupContainerEdit(RepositoryItemPopupContainerEdit properties)
        {
            this.properties = properties;
            properties.Changed += delegate { ShowValue(value); };
            ShowValue(null);
        }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// Read-only here, and EditValueChanged is never raised by this editor; in DevExpress,
        /// EditValue can be set and a change raises the event.
        /// </summary>
        public object EditValue { get { return value; } }

        public void ShowValue(object v)
        {
            value = v;
            Text = v == null ? properties.NullText : EditorText.Show(v);
        }

        /// <summary>Shows the popup control in a drop-down; closing it hides the control again.</summary>
        void ShowPopup()
        {
            PopupContainerControl popup = properties.PopupControl;
            if (popup == null) return;
            Control home = popup.Parent;
            ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(popup) { AutoSize = false, Size = popup.Size, Margin = Padding.Empty });
            dropDown.Closed += delegate
            {
                popup.Visible = false;
                home?.Controls.Add(popup);           // back where the form put it (not disposed with the drop-down)
            };
            popup.Visible = true;
            dropDown.Show(this, new Point(0, Height));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowPopup();
        }
    }
}
