namespace Support {
    using System;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class ImageResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ImageResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringPool.ReadPooledString(57342), global::System.Type.GetTypeFromHandle(ImageResourcesTypeProvider.GetTypeHandle()).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap cancel_32 {
            get {
                object obj = ResourceManager.GetObject(StringPool.ReadPooledString(57413), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap confirm_32 {
            get {
                object obj = ResourceManager.GetObject(StringPool.ReadPooledString(57432), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Detail {
            get {
                object obj = ResourceManager.GetObject(StringPool.ReadPooledString(28855), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Logo {
            get {
                object obj = ResourceManager.GetObject(StringPool.ReadPooledString(57453), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
namespace Support {
    internal sealed class HashHelper {
        internal static uint ComputeHash(string text)
        {
            uint hash;
            if (text != null) {
                hash = (uint)EmbeddedData.ReadInt(33860);
                int index = EmbeddedData.ReadInt(33864);
                while (index < text.Length) {
                    hash = (text[index] ^ hash) * (uint)EmbeddedData.ReadInt(33868);
                    index += EmbeddedData.ReadInt(33872);
                }
            }
            else {
                hash = default(uint);
            }
            return hash;
        }
    }
    internal sealed class XRControlArrayFactory {
        internal static DevExpress.XtraReports.UI.XRControl[] CreateArray(int length)
        {
            return new DevExpress.XtraReports.UI.XRControl [length];
        }
    }
    internal sealed class EditListTypeProvider {
        internal static global::System.RuntimeTypeHandle GetTypeHandle()
        {
            return typeof(GARRERIA.ReportBase.FrmSys_Report_Total_Config_EditList).TypeHandle;
        }
    }
    internal sealed class XRTableSafeCaster {
        internal static DevExpress.XtraReports.UI.XRTable AsXRTable(object value)
        {
            return value as DevExpress.XtraReports.UI.XRTable;
        }
    }
    internal sealed class StringEqualityHelper {
        internal static bool IsEqual(string left, string right)
        {
            return left == right;
        }
    }
    internal sealed class XRTableCaster {
        internal static DevExpress.XtraReports.UI.XRTable Cast(object value)
        {
            return (DevExpress.XtraReports.UI.XRTable)value;
        }
    }
    internal sealed class StringArrayFactory {
        internal static string[] CreateArray(int length)
        {
            return new string [length];
        }
    }
    internal sealed class TextEditSafeCaster {
        internal static DevExpress.XtraEditors.TextEdit AsTextEdit(object value)
        {
            return value as DevExpress.XtraEditors.TextEdit;
        }
    }
    internal sealed class SysReportTotalConfigDetailCaster {
        internal static GARRERIA.ReportBase.Sys_Report_Total_Config_Detail Cast(object value)
        {
            return (GARRERIA.ReportBase.Sys_Report_Total_Config_Detail)value;
        }
    }
    internal sealed class DataRowCache {
        internal static System.Data.DataRow Row;
    }
    internal sealed class FrmConfigColumnCountTypeProvider {
        internal static global::System.RuntimeTypeHandle GetTypeHandle()
        {
            return typeof(GARRERIA.ReportBase.FrmConfigColumnCount).TypeHandle;
        }
    }
    internal sealed class HashtableCache {
        internal static System.Collections.Hashtable Table;
    }
    internal sealed class ItemComboboxCaster {
        internal static GARRERIA.Base.Classes.ItemCombobox Cast(object value)
        {
            return (GARRERIA.Base.Classes.ItemCombobox)value;
        }
    }
    internal sealed class DisposableSafeCaster {
        internal static System.IDisposable AsDisposable(object value)
        {
            return value as System.IDisposable;
        }
    }
    internal sealed class ComboBoxEditCaster {
        internal static DevExpress.XtraEditors.ComboBoxEdit Cast(object value)
        {
            return (DevExpress.XtraEditors.ComboBoxEdit)value;
        }
    }
    internal sealed class FrmInputTranslateIDTypeProvider {
        internal static global::System.RuntimeTypeHandle GetTypeHandle()
        {
            return typeof(GARRERIA.ReportBase.FrmInputTranslateID).TypeHandle;
        }
    }
    internal sealed class FontFamilyArrayLengthHelper {
        internal static nuint GetLength(System.Drawing.FontFamily[] array)
        {
            return (nuint)array.Length;
        }
    }
    internal sealed class MemoryStreamCache {
        internal static System.IO.MemoryStream Stream;
    }
    internal sealed class BaseEditCaster {
        internal static DevExpress.XtraEditors.BaseEdit Cast(object value)
        {
            return (DevExpress.XtraEditors.BaseEdit)value;
        }
    }
    internal sealed class DataRowCaster {
        internal static System.Data.DataRow Cast(object value)
        {
            return (System.Data.DataRow)value;
        }
    }
    internal sealed class DataColumnArrayFactory {
        internal static System.Data.DataColumn[] CreateArray(int length)
        {
            return new System.Data.DataColumn [length];
        }
    }
    internal sealed class ByteArrayFactory {
        internal static byte[] CreateArray(int length)
        {
            return new byte [length];
        }
    }
    internal sealed class CustomFieldCollectionTypeProvider {
        internal static global::System.RuntimeTypeHandle GetTypeHandle()
        {
            return typeof(GARRERIA.ReportBase.CustomFieldCollection).TypeHandle;
        }
    }
    internal sealed class IntArrayFactory {
        internal static int[] CreateArray(int length)
        {
            return new int [length];
        }
    }
    internal sealed class FormulaManagerCaster {
        internal static GARRERIA.ReportBase.Report_FormulaManager Cast(object value)
        {
            return (GARRERIA.ReportBase.Report_FormulaManager)value;
        }
    }
    internal sealed class StreamSafeCaster {
        internal static System.IO.Stream AsStream(object value)
        {
            return value as System.IO.Stream;
        }
    }
    internal sealed class FrmProgressBarCache {
        internal static GARRERIA.Base.Forms.FrmProgressBar Bar;
    }
    internal sealed class DecimalLessThanHelper {
        internal static bool IsLess(decimal left, decimal right)
        {
            return left < right;
        }
    }
    internal sealed class DataTableCaster {
        internal static System.Data.DataTable Cast(object value)
        {
            return (System.Data.DataTable)value;
        }
    }
    internal sealed class ReportPeriodCaster {
        internal static GARRERIA.Base.Systems.ReportPeriod Cast(object value)
        {
            return (GARRERIA.Base.Systems.ReportPeriod)value;
        }
    }
    internal sealed class XRTableRowArrayFactory {
        internal static DevExpress.XtraReports.UI.XRTableRow[] CreateArray(int length)
        {
            return new DevExpress.XtraReports.UI.XRTableRow [length];
        }
    }
    internal sealed class CustomFieldArrayLengthHelper {
        internal static nuint GetLength(GARRERIA.ReportBase.CustomField[] array)
        {
            return (nuint)array.Length;
        }
    }
    internal sealed class StringInequalityHelper {
        internal static bool IsNotEqual(string left, string right)
        {
            return left != right;
        }
    }
    internal sealed class ColorCaster {
        internal static System.Drawing.Color Unbox(object value)
        {
            return (System.Drawing.Color)value;
        }
    }
    internal sealed class DetailBandTypeProvider {
        internal static global::System.RuntimeTypeHandle GetTypeHandle()
        {
            return typeof(DevExpress.XtraReports.UI.DetailBand).TypeHandle;
        }
    }
    internal sealed class ByteArrayCache {
        internal static byte[] Bytes;
    }
    internal sealed class ColumnsWizardCaster {
        internal static GARRERIA.ReportBase.FrmColumnsWizard Cast(object value)
        {
            return (GARRERIA.ReportBase.FrmColumnsWizard)value;
        }
    }
    internal sealed class IntUnboxer {
        internal static int Unbox(object value)
        {
            return (int)value;
        }
    }
    internal sealed class NumericMaskManagerTypeProvider {
        internal static global::System.RuntimeTypeHandle GetTypeHandle()
        {
            return typeof(DevExpress.Data.Mask.NumericMaskManager).TypeHandle;
        }
    }
    internal sealed class DataTableCache {
        internal static System.Data.DataTable Table;
    }
    internal sealed class DecimalDivideHelper {
        internal static decimal Divide(decimal left, decimal right)
        {
            return left / right;
        }
    }
    internal sealed class SpinEditCaster {
        internal static DevExpress.XtraEditors.SpinEdit Cast(object value)
        {
            return (DevExpress.XtraEditors.SpinEdit)value;
        }
    }
    internal sealed class ObjectArrayCaster {
        internal static object[] Cast(object value)
        {
            return (object[])value;
        }
    }
    internal sealed class RequireSafeCaster {
        internal static GARRERIA.Base.Controls.IRequire AsRequire(object value)
        {
            return value as GARRERIA.Base.Controls.IRequire;
        }
    }
    internal sealed class XRTableCellCaster {
        internal static DevExpress.XtraReports.UI.XRTableCell Cast(object value)
        {
            return (DevExpress.XtraReports.UI.XRTableCell)value;
        }
    }
    internal sealed class AddRemoveColumnsPageCaster {
        internal static GARRERIA.ReportBase.WizPageAddRemoveColumns Cast(object value)
        {
            return (GARRERIA.ReportBase.WizPageAddRemoveColumns)value;
        }
    }
    internal sealed class XRLabelCaster {
        internal static DevExpress.XtraReports.UI.XRLabel Cast(object value)
        {
            return (DevExpress.XtraReports.UI.XRLabel)value;
        }
    }
    internal sealed class DbTransactionCache {
        internal static System.Data.Common.DbTransaction Transaction;
    }
    internal sealed class SysReportTotalConfigCaster {
        internal static GARRERIA.ReportBase.Sys_Report_Total_Config Cast(object value)
        {
            return (GARRERIA.ReportBase.Sys_Report_Total_Config)value;
        }
    }
    internal sealed class StringCache {
        internal static string Text;
    }
    internal sealed class EditorButtonArrayFactory {
        internal static DevExpress.XtraEditors.Controls.EditorButton[] CreateArray(int length)
        {
            return new DevExpress.XtraEditors.Controls.EditorButton [length];
        }
    }
    internal sealed class CustomFieldCollectionCaster {
        internal static GARRERIA.ReportBase.CustomFieldCollection Cast(object value)
        {
            return (GARRERIA.ReportBase.CustomFieldCollection)value;
        }
    }
    internal sealed class TypeEqualityHelper {
        internal static bool IsEqual(System.Type left, System.Type right)
        {
            return left == right;
        }
    }
    internal sealed class DateTimeUnboxer {
        internal static System.DateTime Unbox(object value)
        {
            return (System.DateTime)value;
        }
    }
    internal sealed class DateTimeEqualityHelper {
        internal static bool IsEqual(System.DateTime left, System.DateTime right)
        {
            return left == right;
        }
    }
    internal sealed class StringConcatHelper {
        internal static string Concat(string first, string second)
        {
            return first + second;
        }
    }
    internal sealed class ByteArrayLengthHelper {
        internal static nuint GetLength(byte[] array)
        {
            return (nuint)array.Length;
        }
    }
    internal sealed class StringArrayCache {
        internal static string[] Values;
    }
    internal sealed class StringConcat3Helper {
        internal static string Concat(string first, string second, string third)
        {
            return first + second + third;
        }
    }
    internal sealed class ObjectArrayFactory {
        internal static object[] CreateArray(int length)
        {
            return new object [length];
        }
    }
    internal sealed class SysReportConfigCaster {
        internal static GARRERIA.ReportBase.Sys_Report_Config Cast(object value)
        {
            return (GARRERIA.ReportBase.Sys_Report_Config)value;
        }
    }
    internal sealed class BandArrayFactory {
        internal static DevExpress.XtraReports.UI.Band[] CreateArray(int length)
        {
            return new DevExpress.XtraReports.UI.Band [length];
        }
    }
    internal sealed class DecimalEqualityHelper {
        internal static bool IsEqual(decimal left, decimal right)
        {
            return left == right;
        }
    }
    internal sealed class XRBindingArrayFactory {
        internal static DevExpress.XtraReports.UI.XRBinding[] CreateArray(int length)
        {
            return new DevExpress.XtraReports.UI.XRBinding [length];
        }
    }
    internal sealed class WizardPageCaster {
        internal static DevExpress.Utils.WizardPage Cast(object value)
        {
            return (DevExpress.Utils.WizardPage)value;
        }
    }
    internal sealed class LookUpEditSafeCaster {
        internal static DevExpress.XtraEditors.LookUpEdit AsLookUpEdit(object value)
        {
            return value as DevExpress.XtraEditors.LookUpEdit;
        }
    }
    internal sealed class XRTableRowCaster {
        internal static DevExpress.XtraReports.UI.XRTableRow Cast(object value)
        {
            return (DevExpress.XtraReports.UI.XRTableRow)value;
        }
    }
    internal sealed class StringArrayLengthHelper {
        internal static nuint GetLength(string[] array)
        {
            return (nuint)array.Length;
        }
    }
    internal sealed class XRTableRowCache {
        internal static DevExpress.XtraReports.UI.XRTableRow Row;
    }
    internal sealed class StringArrayConcatHelper {
        internal static string Concat(string[] values)
        {
            return string.Concat(values);
        }
    }
    internal sealed class StringConcat4Helper {
        internal static string Concat(string first, string second, string third, string fourth)
        {
            return first + second + third + fourth;
        }
    }
    internal sealed class ImageCaster {
        internal static System.Drawing.Image Cast(object value)
        {
            return (System.Drawing.Image)value;
        }
    }
    internal sealed class ObjectCache {
        internal static object Value;
    }
    internal sealed class ImageResourcesTypeProvider {
        internal static global::System.RuntimeTypeHandle GetTypeHandle()
        {
            return typeof(ImageResources).TypeHandle;
        }
    }
    internal sealed class ColorInequalityHelper {
        internal static bool IsNotEqual(System.Drawing.Color left, System.Drawing.Color right)
        {
            return left != right;
        }
    }
    internal sealed class GridColumnCaster {
        internal static DevExpress.XtraGrid.Columns.GridColumn Cast(object value)
        {
            return (DevExpress.XtraGrid.Columns.GridColumn)value;
        }
    }
    internal sealed class SysReportFieldCache {
        internal static GARRERIA.ReportBase.Sys_ReportField Field;
    }
    internal sealed class CharArrayFactory {
        internal static char[] CreateArray(int length)
        {
            return new char [length];
        }
    }
    internal sealed class DecimalResetHelper {
        internal static void ResetToZero(ref decimal value)
        {
            value = 0m;
        }
    }
    internal sealed class BoolUnboxer {
        internal static bool Unbox(object value)
        {
            return (bool)value;
        }
    }
    internal sealed class DecimalGreaterThanHelper {
        internal static bool IsGreater(decimal left, decimal right)
        {
            return left > right;
        }
    }
    internal sealed class GARRERIADataGridCaster {
        internal static GARRERIA.Base.Controls.GARRERIADataGrid Cast(object value)
        {
            return (GARRERIA.Base.Controls.GARRERIADataGrid)value;
        }
    }
    internal sealed class ObjectInfoCaster {
        internal static GARRERIA.Base.Classes.ObjectInfo Cast(object value)
        {
            return (GARRERIA.Base.Classes.ObjectInfo)value;
        }
    }
    internal sealed class WizardPageCache {
        internal static DevExpress.Utils.WizardPage Page;
    }
    internal sealed class PageInfoCaster {
        internal static DevExpress.XtraReports.UI.XRPageInfo Cast(object value)
        {
            return (DevExpress.XtraReports.UI.XRPageInfo)value;
        }
    }
    internal sealed class GARRERIAReportCaster {
        internal static GARRERIA.ReportBase.GARRERIAReport Cast(object value)
        {
            return (GARRERIA.ReportBase.GARRERIAReport)value;
        }
    }
    internal sealed class DateTimeSubtractHelper {
        internal static System.TimeSpan Subtract(System.DateTime left, System.DateTime right)
        {
            return left - right;
        }
    }
    internal sealed class DataColumnCaster {
        internal static System.Data.DataColumn Cast(object value)
        {
            return (System.Data.DataColumn)value;
        }
    }
}
