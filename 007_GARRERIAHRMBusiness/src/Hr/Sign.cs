using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// These codes are public static fields and not const, so any caller can reassign them, and
    /// that changes both stored values and caption keys.
    /// </summary>
    public class Sign_Status
    {
        public static string Wait = "0";
        public static string OK = "1";
        public static string NotOK = "2";

        public static string GetName(Base.Systems.GARRERIAMain ftsmain, string ID)
        {
            // The resource key is "HRM_STATUS" followed by the ID with no separator, so "1" looks
            // up "HRM_STATUS1"; renaming a code value also changes its caption key.
            return ftsmain.MsgManager.Localize(string.Concat("HRM_STATUS", ID));
        }

        public static System.Data.DataTable GetDataTable(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.TableName = "SIGN_STATUS";
            System.Data.DataColumn ID = dataTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = dataTable.Columns.Add("NAME", typeof(String));

            dataTable.Rows.Add(Wait, ftsmain.MsgManager.Localize(string.Concat("HRM_STATUS", Wait)));
            dataTable.Rows.Add(OK, ftsmain.MsgManager.Localize(string.Concat("HRM_STATUS", OK)));
            dataTable.Rows.Add(NotOK, ftsmain.MsgManager.Localize(string.Concat("HRM_STATUS", NotOK)));

            // AcceptChanges leaves every row Unchanged, so a later update or GetChanges treats the
            // list as existing data and not as new inserts.
            dataTable.AcceptChanges();
            // The key is set after the rows are added, so duplicate codes surface as an exception
            // here; the key lets callers look up a caption with Rows.Find(code).
            dataTable.PrimaryKey = new System.Data.DataColumn[] { dataTable.Columns["ID"] };
            return dataTable;
        }
    }

    public class TypeDataEContract
    {
        public static string LabourContract = "LabourContract";
        public static string AppendixContract = "AppendixContract";


        public static System.Data.DataTable GetDataTable(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.TableName = "TYPE_EC";
            System.Data.DataColumn ID = dataTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = dataTable.Columns.Add("NAME", typeof(String));

            // Captions use the prefix "HRM_TYPE_EC" joined straight to the code, for example
            // "HRM_TYPE_ECLabourContract".
            dataTable.Rows.Add(LabourContract, ftsmain.MsgManager.Localize(string.Concat("HRM_TYPE_EC", LabourContract)));
            dataTable.Rows.Add(AppendixContract, ftsmain.MsgManager.Localize(string.Concat("HRM_TYPE_EC", AppendixContract)));

            dataTable.AcceptChanges();
            dataTable.PrimaryKey = new System.Data.DataColumn[] { dataTable.Columns["ID"] };
            return dataTable;
        }
    }

    public class Sign_Type
    {
        public static string SIGN_OTP = "OTP";
        public static string SIGN_EMPLOYEE = "EMPLOYEE";
        public static string SIGN_HSM = "HSM";
        public static string SIGN_TOKEN = "TOKEN";
        public static string SIGN_2ID = "2ID";

        public static string GetName(Base.Systems.GARRERIAMain ftsmain, string ID)
        {
            return ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", ID));
        }

        public static System.Data.DataTable GetDataTable(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.TableName = "SIGN";
            System.Data.DataColumn ID = dataTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = dataTable.Columns.Add("NAME", typeof(String));

            dataTable.Rows.Add(SIGN_OTP, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_OTP)));
            dataTable.Rows.Add(SIGN_EMPLOYEE, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_EMPLOYEE)));
            dataTable.Rows.Add(SIGN_HSM, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_HSM)));
            dataTable.Rows.Add(SIGN_TOKEN, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_TOKEN)));
            dataTable.Rows.Add(SIGN_2ID, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_2ID)));

            dataTable.AcceptChanges();
            dataTable.PrimaryKey = new System.Data.DataColumn[] { dataTable.Columns["ID"] };
            return dataTable;
        }

        /// <summary>
        /// Only TOKEN and HSM are offered here, TOKEN first; captions come from ResourceManager
        /// with the code as fallback, while the tables in this class use MsgManager.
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
        /// This table holds the same two codes as the combo list, but in the opposite order, HSM
        /// first.
        /// </summary>
        public static System.Data.DataTable GetDataTable2Type(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            // This reuses the table name "SIGN" from GetDataTable, so putting both tables into one
            // DataSet would clash on the name.
            dataTable.TableName = "SIGN";
            System.Data.DataColumn ID = dataTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = dataTable.Columns.Add("NAME", typeof(String));

            dataTable.Rows.Add(SIGN_HSM, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_HSM)));
            dataTable.Rows.Add(SIGN_TOKEN, ftsmain.MsgManager.Localize(string.Concat("HRM_SIGN", SIGN_TOKEN)));

            dataTable.AcceptChanges();
            dataTable.PrimaryKey = new System.Data.DataColumn[] { dataTable.Columns["ID"] };
            return dataTable;
        }



    }

    public class Sign_Style
    {
        public const string INITIAL = "INITIAL";
        public const string PRIMARY = "PRIMARY";

        public static string GetName(Base.Systems.GARRERIAMain ftsmain, string ID)
        {
            string value = string.Empty;

            // INITIAL and PRIMARY are looked up by their bare names rather than by a prefixed key,
            // so a resource named "HRM_SIGN_STYLEINITIAL" would never be read.
            if (ID == INITIAL)
            {
                // The second argument is what GetString returns when the key is missing, so an
                // untranslated INITIAL shows as "0" and PRIMARY as "1".
                value = ftsmain.ResourceManager.GetLocalizedText("INITIAL","0");
            }
            else if (ID == PRIMARY)
            {
                value = ftsmain.ResourceManager.GetLocalizedText("PRIMARY", "1");
            }
            else
                value = ftsmain.ResourceManager.GetLocalizedText(string.Concat("HRM_SIGN_STYLE", ID), ID);

            return value;
        }

        public static System.Data.DataTable GetDataTable(Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.TableName = "SIGN_STYLE";
            System.Data.DataColumn ID = dataTable.Columns.Add("ID", typeof(String));
            System.Data.DataColumn NAME = dataTable.Columns.Add("NAME", typeof(String));

            dataTable.Rows.Add(INITIAL, GetName(ftsmain,INITIAL));
            dataTable.Rows.Add(PRIMARY, GetName(ftsmain, PRIMARY));

            dataTable.AcceptChanges();
            dataTable.PrimaryKey = new System.Data.DataColumn[] { dataTable.Columns["ID"] };
            return dataTable;
        }
    }
}
