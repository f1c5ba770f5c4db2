/*
 * Defines string codes for several HR and uniform-exchange categories as public static fields, and
 * builds localized value/text lists from them for dropdowns. Each list item pairs the raw code as
 * its value with display text. Hr_Status_Approved_Days and Hr_Workday_Type localize through
 * MsgManager.Localize, using the code itself as the key. The other classes call
 * ResourceManager.GetLocalizedText with a key made of a prefix plus the code, and pass the code as
 * the second argument. Every call builds a new list or table. The fields are not readonly, so
 * reassigning one changes both the stored code and the items built afterwards.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.HR
{
    public class Hr_Status_Approved_Days
    {
        public Hr_Status_Approved_Days() { }

        /// <summary>
        /// Each code doubles as its own localization key, so renaming the string also changes which
        /// text MsgManager looks up.
        /// </summary>
        public static string Approved = "Approved";
        public static string UnApproved = "UnApproved";
        public static string Modified = "Modified";
        /// <summary>
        /// Items come out in the order Approved, UnApproved, Modified, and that order is the
        /// display order. ftsmain is dereferenced for every item, so a null argument throws before
        /// any list is returned.
        /// </summary>
        public static List<ItemCombobox> GetResultApproved (GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            li.Add(new ItemCombobox(Approved, ftsmain.MsgManager.Localize(Approved)));
            li.Add(new ItemCombobox(UnApproved, ftsmain.MsgManager.Localize(UnApproved)));
            li.Add(new ItemCombobox(Modified, ftsmain.MsgManager.Localize(Modified)));
            return li;
        }
    }

    public class Hr_Workday_Type
    {
        public Hr_Workday_Type() { }

        public static string DayOfWork = "DayOfWork";
        public static string DayOff = "DayOff";
        public static string Holiday = "Holiday";
        public static string AllDay = "AllDay";
       

        /// <summary>
        /// Produces the same four code/text pairs, in the same order, as DM_WORKDAY_TYPE. A new
        /// workday type must be added to both methods, or the dropdown and the table will disagree.
        /// </summary>
        public static List<ItemCombobox> GetResultWordayType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            li.Add(new ItemCombobox(DayOfWork, ftsmain.MsgManager.Localize(DayOfWork)));
            li.Add(new ItemCombobox(DayOff, ftsmain.MsgManager.Localize(DayOff)));
            li.Add(new ItemCombobox(Holiday, ftsmain.MsgManager.Localize(Holiday)));
            li.Add(new ItemCombobox(AllDay, ftsmain.MsgManager.Localize(AllDay)));
            return li;
        }

        /// <summary>
        /// Returns a table named DM_WORKDAY_TYPE with columns WORK_TYPE_CODE and WORK_TYPE_NAME,
        /// holding one row per code. For example, Rows.Find("DayOff") returns the row whose name is
        /// the localized DayOff text.
        /// </summary>
        public static System.Data.DataTable DM_WORKDAY_TYPE(GARRERIAMain ftsmain)
        {
            System.Data.DataTable tble = new System.Data.DataTable();
            tble.TableName = "DM_WORKDAY_TYPE";

            System.Data.DataColumn col1 = tble.Columns.Add("WORK_TYPE_CODE", typeof(string));
            System.Data.DataColumn col2 = tble.Columns.Add("WORK_TYPE_NAME", typeof(string));

            // The primary key is set before any rows are added, so adding a duplicate code would
            // make Rows.Add throw a ConstraintException. The four constants are distinct, so that
            // does not happen here.
            tble.PrimaryKey = new[] { tble.Columns["WORK_TYPE_CODE"] };

            tble.Rows.Add(new object[] { DayOfWork,  ftsmain.MsgManager.Localize(DayOfWork) });
            tble.Rows.Add(new object[] { DayOff, ftsmain.MsgManager.Localize(DayOff) });
            tble.Rows.Add(new object[] { Holiday, ftsmain.MsgManager.Localize(Holiday) });
            tble.Rows.Add(new object[] { AllDay,  ftsmain.MsgManager.Localize(AllDay) });
            return tble;
        }
    }

    public class BankPaymentType
    {
        public BankPaymentType() { }

        public static string NP = "NP";
        public static string QP = "QP";

        public static List<ItemCombobox> GetComBoListBankPaymentType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            // The resource key is the prefix joined to the code with no separator, for example
            // "Gen_Language_IdNP".
            li.Add(new ItemCombobox(NP, ftsmain.ResourceManager.GetLocalizedText("Gen_Language_Id" + NP, NP)));
            li.Add(new ItemCombobox(QP, ftsmain.ResourceManager.GetLocalizedText("Gen_Language_Id" + QP, QP)));
            return li;
        }
    }

    public partial class Hr_Vm_Register_Status
    {
        public Hr_Vm_Register_Status() { }

        public static string WAIT = "WAIT";
        public static string APPROVAL = "APPROVAL";
        public static string CANCEL = "CANCEL";

        public static List<ItemCombobox> Get_Hr_Vm_Register_Status(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            // Keys take the form "Hr_Vm_Register_StatusWAIT". The class prefix keeps them apart
            // from the WAIT and CANCEL codes in other classes.
            li.Add(new ItemCombobox(WAIT, ftsmain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status" + WAIT, WAIT)));
            li.Add(new ItemCombobox(APPROVAL, ftsmain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status" + APPROVAL, APPROVAL)));
            li.Add(new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText("Hr_Vm_Register_Status" + CANCEL, CANCEL)));
            return li;
        }
    }

    public class Hr_Employee_Modify_Status
    {
        public Hr_Employee_Modify_Status() { }

        public static string SUCCESS = "SUCCESS";
        public static string WAIT = "WAIT";
        public static string ERR = "ERR";

        public static List<ItemCombobox> Get_Employee_Modify_Status(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            // Same key pattern as the other classes, for example "Hr_Employee_Modify_StatusERR",
            // with the code as the second argument.
            li.Add(new ItemCombobox(SUCCESS, ftsmain.ResourceManager.GetLocalizedText("Hr_Employee_Modify_Status" + SUCCESS, SUCCESS)));
            li.Add(new ItemCombobox(WAIT, ftsmain.ResourceManager.GetLocalizedText("Hr_Employee_Modify_Status" + WAIT, WAIT)));
            li.Add(new ItemCombobox(ERR, ftsmain.ResourceManager.GetLocalizedText("Hr_Employee_Modify_Status" + ERR, ERR)));
            return li;
        }
    }

    public class TransactionType
    {
        public TransactionType() { }

        public static string LBT = "LBT";
        public static string BT = "BT";

        public static List<ItemCombobox> GetComBoListTransactionType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            // Uses the same "Gen_Language_Id" prefix as BankPaymentType, so both classes share one
            // key space. A code name used in both classes would resolve to the same text.
            li.Add(new ItemCombobox(LBT, ftsmain.ResourceManager.GetLocalizedText("Gen_Language_Id" + LBT, LBT)));
            li.Add(new ItemCombobox(BT, ftsmain.ResourceManager.GetLocalizedText("Gen_Language_Id" + BT, BT)));
            return li;
        }
    }

    public class Uniform_Exchange_Type
    {
        public Uniform_Exchange_Type() { }

        public static string IMPORT = "IMPORT";
        public static string IMPORT_EVICTION = "IMPORT_EVICTION";
        public static string EXPORT = "EXPORT";
        public static string EVICTION = "EVICTION";
        public static string CANCEL = "CANCEL";
        /// <summary>
        /// Lists all five codes. The _Export and _Import variants below return subsets built with
        /// the same keys, so an item's text is the same whichever list shows it.
        /// </summary>
        public static List<ItemCombobox> GetUniformExchangeType(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            li.Add(new ItemCombobox(IMPORT, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + IMPORT, IMPORT)));
            li.Add(new ItemCombobox(IMPORT_EVICTION, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + IMPORT_EVICTION, IMPORT_EVICTION)));
            li.Add(new ItemCombobox(EXPORT, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + EXPORT, EXPORT)));
            li.Add(new ItemCombobox(EVICTION, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + EVICTION, EVICTION)));
            li.Add(new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + CANCEL, CANCEL)));
            return li;
        }
        /// <summary>
        /// Contains EXPORT, EVICTION and CANCEL. CANCEL appears only here and in the full list, not
        /// in the import subset.
        /// </summary>
        public static List<ItemCombobox> GetUniformExchangeType_Export(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            li.Add(new ItemCombobox(EXPORT, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + EXPORT, EXPORT)));
            li.Add(new ItemCombobox(EVICTION, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + EVICTION, EVICTION)));
            li.Add(new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + CANCEL, CANCEL)));
            return li;
        }
        /// <summary>
        /// Contains only IMPORT and IMPORT_EVICTION. Together with the export subset this covers
        /// all five codes with no overlap.
        /// </summary>
        public static List<ItemCombobox> GetUniformExchangeType_Import(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            li.Add(new ItemCombobox(IMPORT, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + IMPORT, IMPORT)));
            li.Add(new ItemCombobox(IMPORT_EVICTION, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Type" + IMPORT_EVICTION, IMPORT_EVICTION)));
            return li;
        }
    }

    public class Uniform_Exchange_Status
    {
        public Uniform_Exchange_Status() { }
        /// <summary>
        /// WAIT and CANCEL have the same string values as in Hr_Vm_Register_Status, but their text
        /// is looked up under a different prefix, for example "Uniform_Exchange_StatusWAIT". The
        /// display text can therefore differ even when the stored code is the same.
        /// </summary>
        public static string WAIT = "WAIT";
        public static string APPROVED = "APPROVED";
        public static string CANCEL = "CANCEL";

       /// <summary>
       /// Follows the same item order as the field declarations: WAIT, APPROVED, CANCEL.
       /// </summary>
       public static List<ItemCombobox> GetUniformExchangeStatus(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> li = new List<ItemCombobox>();
            li.Add(new ItemCombobox(WAIT, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Status" + WAIT, WAIT)));
            li.Add(new ItemCombobox(APPROVED, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Status" + APPROVED, APPROVED)));
            li.Add(new ItemCombobox(CANCEL, ftsmain.ResourceManager.GetLocalizedText("Uniform_Exchange_Status" + CANCEL, CANCEL)));
            return li;
        }
    }
}
