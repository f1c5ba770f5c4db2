/*
 * Defines fixed code sets for signing statuses, contract types, signing methods and signature
 * styles, and turns each into a localized two-column table of ID and NAME. Each table is built the
 * same way: add one row per code, with the caption looked up by a resource key made of a prefix
 * plus the code, then accept changes and key the table on ID. The captions come through the
 * `ftsmain` instance's message or resource manager. Nothing is cached, so every call builds a new
 * table or list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GARRERIA.HRMBusiness.HR
{
    public class Sign_Status
    {
        /// <summary>
        /// Status codes are stored as strings ("0", "1", "2"), so the ID column of the status table
        /// holds text, not numbers.
        /// </summary>
        public static string Wait = "0";
        public static string OK = "1";
        public static string NotOK = "2";

        /// <summary>
        /// The key is the prefix plus the code with no separator. For example, OK gives
        /// "HRM_STATUS1".
        /// </summary>
        public static string GetName(Base.Systems.GARRERIAMain ftsmain, string ID)
        {
            return ftsmain.MsgManager.Localize(string.Concat("HRM_STATUS", ID));
        }

        public static System.Data.DataTable GetDataTable(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable statusTable = new System.Data.DataTable();
            statusTable.TableName = "SIGN_STATUS";
            System.Data.DataColumn ID = statusTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = statusTable.Columns.Add("NAME", typeof(String));

            // These rows build the same keys as GetName, so the NAME column matches what GetName
            // returns for each code.
            statusTable.Rows.Add(Wait, ftsmain.MsgManager.Localize(string.Concat("HRM_STATUS", Wait)));
            statusTable.Rows.Add(OK, ftsmain.MsgManager.Localize(string.Concat("HRM_STATUS", OK)));
            statusTable.Rows.Add(NotOK, ftsmain.MsgManager.Localize(string.Concat("HRM_STATUS", NotOK)));

            // AcceptChanges marks the new rows as Unchanged, so the table does not report them as
            // pending additions. The primary key is set afterwards, which lets callers use
            // Rows.Find on an ID. If two codes had the same value, setting the key here would
            // throw.
            statusTable.AcceptChanges();
            statusTable.PrimaryKey = new System.Data.DataColumn[] { statusTable.Columns["ID"] };
            return statusTable;
        }
    }

    /// <summary>
    /// Unlike the other classes here, this one has no GetName. Captions use keys such as
    /// "HRM_TYPE_ECLabourContract".
    /// </summary>
    public class TypeDataEContract
    {
        public static string LabourContract = "LabourContract";
        public static string AppendixContract = "AppendixContract";


        public static System.Data.DataTable GetDataTable(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable contractTypeTable = new System.Data.DataTable();
            contractTypeTable.TableName = "TYPE_EC";
            System.Data.DataColumn ID = contractTypeTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = contractTypeTable.Columns.Add("NAME", typeof(String));

            contractTypeTable.Rows.Add(LabourContract, ftsmain.MsgManager.Localize(string.Concat("HRM_TYPE_EC", LabourContract)));
            contractTypeTable.Rows.Add(AppendixContract, ftsmain.MsgManager.Localize(string.Concat("HRM_TYPE_EC", AppendixContract)));

            contractTypeTable.AcceptChanges();
            contractTypeTable.PrimaryKey = new System.Data.DataColumn[] { contractTypeTable.Columns["ID"] };
            return contractTypeTable;
        }
    }

    /// <summary>
    /// Five signing method codes. GetDataTable lists all of them, while GetSignType and
    /// GetDataTable2Type expose only TOKEN and HSM.
    /// </summary>
    public class Sign_Type
    {
        public static string SIGN_OTP = "OTP";
        public static string SIGN_EMPLOYEE = "EMPLOYEE";
        public static string SIGN_HSM = "HSM";
        public static string SIGN_TOKEN = "TOKEN";
        public static string SIGN_2ID = "2ID";

        /// <summary>
        /// The key is the prefix plus the code. For example, SIGN_2ID gives "HRM_SIGN2ID".
        /// </summary>
        public static string GetName(Base.Systems.GARRERIAMain ftsmain, string ID)
        {
            return ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", ID));
        }

        public static System.Data.DataTable GetDataTable(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable signTable = new System.Data.DataTable();
            signTable.TableName = "SIGN";
            System.Data.DataColumn ID = signTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = signTable.Columns.Add("NAME", typeof(String));

            signTable.Rows.Add(SIGN_OTP, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_OTP)));
            signTable.Rows.Add(SIGN_EMPLOYEE, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_EMPLOYEE)));
            signTable.Rows.Add(SIGN_HSM, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_HSM)));
            signTable.Rows.Add(SIGN_TOKEN, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_TOKEN)));
            signTable.Rows.Add(SIGN_2ID, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_2ID)));

            signTable.AcceptChanges();
            signTable.PrimaryKey = new System.Data.DataColumn[] { signTable.Columns["ID"] };
            return signTable;
        }

        /// <summary>
        /// Returns combobox items in the order TOKEN, then HSM. The caption comes from
        /// ResourceManager.GetLocalizedText, with the code itself as the second argument, not from
        /// MsgManager.Localize.
        /// </summary>
        public static List<Base.Classes.ItemCombobox> GetSignType(Base.Systems.GARRERIAMain ftsmain)
        {
            return new List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(SIGN_TOKEN, ftsmain.ResourceManager.GetLocalizedText(string.Concat("HRM_SIGN", SIGN_TOKEN),SIGN_TOKEN)),
                new Base.Classes.ItemCombobox(SIGN_HSM, ftsmain.ResourceManager.GetLocalizedText(string.Concat("HRM_SIGN", SIGN_HSM),SIGN_HSM)),
                
            };
        }


        /// <summary>
        /// Holds the same two codes as GetSignType but in the order HSM, then TOKEN. It uses
        /// MsgManager for captions and gives the table the same name, "SIGN", as the full list from
        /// GetDataTable.
        /// </summary>
        public static System.Data.DataTable GetDataTable2Type(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable signTypeTable = new System.Data.DataTable();
            signTypeTable.TableName = "SIGN";
            System.Data.DataColumn ID = signTypeTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = signTypeTable.Columns.Add("NAME", typeof(String));

            signTypeTable.Rows.Add(SIGN_HSM, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_HSM)));
            signTypeTable.Rows.Add(SIGN_TOKEN, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_TOKEN)));

            signTypeTable.AcceptChanges();
            signTypeTable.PrimaryKey = new System.Data.DataColumn[] { signTypeTable.Columns["ID"] };
            return signTypeTable;
        }



    }

    /// <summary>
    /// Unlike the other classes, these codes are const, so they can be used as switch case labels
    /// and are compiled into calling code.
    /// </summary>
    public class Sign_Style
    {
        public const string INITIAL = "INITIAL";
        public const string PRIMARY = "PRIMARY";

        /// <summary>
        /// INITIAL and PRIMARY use the bare keys "INITIAL" and "PRIMARY", with "0" and "1" as the
        /// second argument. Any other ID uses "HRM_SIGN_STYLE" plus the ID and passes the ID
        /// itself, so "X" gives the key "HRM_SIGN_STYLEX".
        /// </summary>
        public static string GetName(Base.Systems.GARRERIAMain ftsmain, string ID)
        {
            string caption = string.Empty;

            if (ID == INITIAL)
            {
                caption = ftsmain.ResourceManager.GetLocalizedText("INITIAL","0");
            }
            else if (ID == PRIMARY)
            {
                caption = ftsmain.ResourceManager.GetLocalizedText("PRIMARY", "1");
            }
            else
                caption = ftsmain.ResourceManager.GetLocalizedText(string.Concat("HRM_SIGN_STYLE", ID), ID);

            return caption;
        }

        public static System.Data.DataTable GetDataTable(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable styleTable = new System.Data.DataTable();
            styleTable.TableName = "SIGN_STYLE";
            System.Data.DataColumn ID = styleTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = styleTable.Columns.Add("NAME", typeof(String));

            // Captions come from GetName, so the table and any direct GetName call share the same
            // keys and second arguments.
            styleTable.Rows.Add(INITIAL, GetName(ftsmain,INITIAL));
            styleTable.Rows.Add(PRIMARY, GetName(ftsmain, PRIMARY));

            styleTable.AcceptChanges();
            styleTable.PrimaryKey = new System.Data.DataColumn[] { styleTable.Columns["ID"] };
            return styleTable;
        }
    }
}
