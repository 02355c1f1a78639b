// Stands in for DevExpress WinForms: namespaces that ReadY's files import (`using`) without using any of their types.
// A namespace exists in an assembly only through a type in it, so each one holds a mark.
namespace DevExpress.Data { internal static class NamespaceMark { } }
namespace DevExpress.Data.Mask { internal static class NamespaceMark { } }
namespace DevExpress.LookAndFeel { internal static class NamespaceMark { } }
namespace DevExpress.Skins { internal static class NamespaceMark { } }
namespace DevExpress.UserSkins { internal static class NamespaceMark { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespaceMark { } }
namespace DevExpress.XtraBars.Docking { internal static class NamespaceMark { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class NamespaceMark { } }
namespace DevExpress.XtraCharts.Native { internal static class NamespaceMark { } }
namespace DevExpress.XtraCharts.Printing { internal static class NamespaceMark { } }
namespace DevExpress.XtraLayout.Utils { internal static class NamespaceMark { } }
namespace DevExpress.XtraLayout.Customization { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Base { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.HitTest { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.PrintHelper { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Core.Base { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Core.Model { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Core.Drawing { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Core.Builders { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Win.Base { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Win.Gauges.CircularColor { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Win.Gauges.Digital { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Win.Gauges.Linear { internal static class NamespaceMark { } }
namespace DevExpress.XtraGauges.Win.Gauges.State { internal static class NamespaceMark { } }
