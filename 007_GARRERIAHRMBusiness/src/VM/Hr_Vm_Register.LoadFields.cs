/*
 * Supplies the column list for Hr_Vm_Register by overriding LoadFields from ObjectBase. The method
 * discards any earlier FieldCollection, then asks GARRERIAMain.FieldManager for one FieldInfo per
 * column name and appends the results in a fixed sequence. Every lookup gets the instance's
 * TableName, the same DbType and the same true flag. Once the 96 entries are in place it sets
 * ExcludedFieldList to a single name that is not among them. All state touched here lives on the
 * instance: FieldCollection, TableName and ExcludedFieldList.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System.Data.Common;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.VM
{
    public partial class Hr_Vm_Register : ObjectBase
    {
        /// <summary>
        /// Builds the field list from scratch on every call rather than adding to an existing one,
        /// so calling it twice still leaves 96 entries, not 192. Nothing is returned; the outcome
        /// is visible only through FieldCollection and ExcludedFieldList after the method finishes.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list replaces whatever FieldCollection held before, so earlier entries are
            // dropped instead of duplicated. Any code still holding a reference to the old list
            // keeps seeing the old contents, not this new list.
            FieldCollection = new List<FieldInfo>();
            // Each FieldInfo comes from the shared GARRERIAMain.FieldManager using the instance's
            // current TableName, so the whole list is tied to whatever table name the instance
            // holds when LoadFields runs. The column name is passed exactly as written, with its
            // case, slashes and Vietnamese letters, and nothing here normalises or checks it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Đăng_ký", DbType.AnsiStringFixedLength, true));
            // List<T> keeps insertion order, so each line's place in this sequence is the index of
            // its entry in FieldCollection. Inserting a line in the middle shifts the index of
            // every entry after it, while appending after the last Add leaves existing indexes
            // unchanged.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/P", DbType.AnsiStringFixedLength, true));
            // Every column is declared as DbType.AnsiStringFixedLength, the System.Data type for
            // fixed-length non-Unicode text. A column needing another type has to change this
            // argument on its own line, because no call here chooses a type per name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/SX/1", DbType.AnsiStringFixedLength, true));
            // The trailing true is passed identically for all 96 columns, so this method makes no
            // per-column distinction through it. Changing it on one line affects only that entry.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Part_time_65105_lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Part_time_lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "07136_cg_sx_lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "07136_bdv_cb_lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "07137_qc/VC_lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "07202_cg_sx_lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/sx/3", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/sx/6", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/sx/5", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/bdv/5", DbType.AnsiStringFixedLength, true));
            // Each GetFieldInfo call runs before its Add. If one lookup throws, LoadFields stops
            // there, and FieldCollection keeps only the entries added before it, since the new
            // list was already assigned; for example, a failure on this line leaves 13 entries.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hoc_viec", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nghỉ_Bù", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quen_the", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Other", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Không_nhận_lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Part_time_65340", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "food", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "None", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dinner", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "overtime", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "foodovertime", DbType.AnsiStringFixedLength, true));
            // These four names share the _NMT suffix but get no special handling: like every other
            // entry, each is looked up and appended on its own line.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nvm06329_NMT", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nvm06378_NMT", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nvm06314_NMT", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "nvm07274_NMT", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/sx/2", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/sx", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/bdv", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/bdv/4", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "07038_jp_ni", DbType.AnsiStringFixedLength, true));
            // No exact name repeats in this list; pairs such as employee_15_jp and employee_15
            // further down are distinct strings. List<T> does not reject duplicates, so adding a
            // name that already appears would put two entries for it in FieldCollection.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_01", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/bdv/2", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_02_th", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "06362_jp_pro", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "07179_qc/ac", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "0721_qc_vc_lunch", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_03_bd", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_04_ng", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_05_th", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_06_th", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_07_sy", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_08_tr", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_09_ng", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_10_pr", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_11_cg", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_12_qc", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_13_ng", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_14_jp", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_15_jp", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_16_tr", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_17_ng", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_18_qc", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_19_ph", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_20_ng", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_21", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_22", DbType.AnsiStringFixedLength, true));
            // Regular/ names are interleaved with the employee_ names rather than grouped, so
            // anything that depends on positions must take the order exactly as this method
            // produces it, not by prefix or number.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/LT/1", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_23_sx", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_24_h", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_25_bd", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/htt/2", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_26_bd", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_27_vc", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_28_th", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_29_sx", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "08257_employee_30", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_31_th", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_32_bt", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_33_sx", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_34_th", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_35_packing", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_36", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_15", DbType.AnsiStringFixedLength, true));
            // Names that begin with digits, such as this one and the two 9xxx names that follow,
            // are passed on like all the others. The method validates no name before handing it to
            // GetFieldInfo.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "09358_HQA", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "9715_hon_gai_NMU", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "9601_hon_gai_NMU", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_37_th_NMT", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_38_th", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "08312_employee_39", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/cg/1", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "9706_employee_40", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_41_oti", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_42_cb", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Regular/cg/2", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_43_cg", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_44_oti", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_45_pack", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_46_jp", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_47_pack", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_48", DbType.AnsiStringFixedLength, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_49_th", DbType.AnsiStringFixedLength, true));
            // This is the last of the 96 Add calls, so the entry appended here sits at index 95. A
            // new column added after this line keeps every earlier index stable.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_50_th", DbType.AnsiStringFixedLength, true));
            // Assigned only after the collection is complete, as one plain string rather than a
            // list. PROCESS_STATUS does not appear among the names added above, so this method
            // gives it no FieldInfo entry.
            ExcludedFieldList = "PROCESS_STATUS";
        }
    }
}
