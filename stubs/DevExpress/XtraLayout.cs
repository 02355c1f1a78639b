// Stands in for DevExpress WinForms (DevExpress.XtraLayout): ReadY's Form1 declares layout fields of these types
// but never makes or places them, so the types hold nothing.
namespace DevExpress.XtraLayout
{
    public class LayoutControl { }

    public class LayoutControlGroup { }

    public class LayoutControlItem { }
}
