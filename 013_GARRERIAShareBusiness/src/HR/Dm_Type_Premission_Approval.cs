/*
 * Holds fixed code strings for approval permission types and approval statuses, with helpers that
 * return them either as ItemCombobox lists or as two-column DataTables. Each entry pairs a code
 * with the text MsgManager.Localize returns for a key, so list and table forms built from the same
 * codes carry the same labels.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Type_Premission_Approval
    {
        public Dm_Type_Premission_Approval()
        {
        }

        /// <summary>
        /// Code constants; the helpers below use these values both as row or item IDs and, in most
        /// cases, as the keys passed to Localize.
        /// </summary>
        public static string All_Table = "All";
        public static string PK_Premission = "PK";
        public static string TK_Premission = "TK";
        public static string PROJECT = "Task";
        public static string V1_TASK_ASSIGN = "TaskAssignment";
        public static string HR_TRANSFER = "HR_Transfer";
        public static string CT_Leave = "CT_Leave";
        public static string Pending = "P";
        public static string Approve = "A";
        /// <summary>
        /// Returns two items in fixed order, PK then TK, each with the code as Id and its localized
        /// text as the name.
        /// </summary>
        public static List<ItemCombobox> GetTypePremissionApproval(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(PK_Premission, ftsmain.MsgManager.Localize(PK_Premission)));
            list.Add(new ItemCombobox(TK_Premission, ftsmain.MsgManager.Localize(TK_Premission)));

            return list;
        }

        /// <summary>
        /// Table form of the same two entries: the table is named TmpTable, has columns ID and
        /// Label, and receives rows as object arrays in column order.
        /// </summary>
        public static DataTable GetTypePremissionApprovalWeb(GARRERIAMain ftsmain)
        {
            DataTable t = new DataTable();
            t.TableName = "TmpTable";
            var col = t.Columns.Add("ID");
            var col1 = t.Columns.Add("Label");
            t.Rows.Add(new object[] { PK_Premission, ftsmain.MsgManager.Localize(PK_Premission) });
            t.Rows.Add(new object[] { TK_Premission, ftsmain.MsgManager.Localize(TK_Premission) });
            return t;
        }

        /// <summary>
        /// Returns six rows in this order: PK, TK, HR_Transfer, Task, TaskAssignment and CT_Leave.
        /// ID is the primary key, so Rows.Find can look rows up by code, and adding a second row
        /// with an existing ID would throw a ConstraintException.
        /// </summary>
        public static DataTable GetDtTypeApprovalWeb(GARRERIAMain garreRiaMain)
        {
            DataTable t = new DataTable();
            t.TableName = "TmpTable";
            var col = t.Columns.Add("ID");
            var col1 = t.Columns.Add("Label");
            t.PrimaryKey = new DataColumn[] { t.Columns["ID"] };
            t.Rows.Add(new object[] { PK_Premission, garreRiaMain.MsgManager.Localize(PK_Premission) });
            t.Rows.Add(new object[] { TK_Premission, garreRiaMain.MsgManager.Localize(TK_Premission) });
            t.Rows.Add(new object[] { HR_TRANSFER, garreRiaMain.MsgManager.Localize(HR_TRANSFER) });
            t.Rows.Add(new object[] { PROJECT, garreRiaMain.MsgManager.Localize(PROJECT) });
            t.Rows.Add(new object[] { V1_TASK_ASSIGN, garreRiaMain.MsgManager.Localize(V1_TASK_ASSIGN) });
            // Only here does the Localize key differ from the ID: the lookup uses MODULE_CT_Leave,
            // while the row ID stays CT_Leave.
            t.Rows.Add(new object[] { CT_Leave, garreRiaMain.MsgManager.Localize("MODULE_" + CT_Leave) });
            return t;
        }

        /// <summary>
        /// Status choices in order P then A, each localized by its own code.
        /// </summary>
        public static List<ItemCombobox> GetStatusID(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(Pending, ftsmain.MsgManager.Localize(Pending)));
            list.Add(new ItemCombobox(Approve, ftsmain.MsgManager.Localize(Approve)));            

            return list;
        }

        /// <summary>
        /// Table form of the status list; unlike GetDtTypeApprovalWeb, it sets no primary key, so
        /// duplicate IDs are not checked.
        /// </summary>
        public static DataTable GetStatusIDWeb(GARRERIAMain ftsmain)
        {
            DataTable t = new DataTable();
            t.TableName = "TmpTable";
            var col = t.Columns.Add("ID");
            var col1 = t.Columns.Add("Label");
            t.Rows.Add(new object[] { Pending, ftsmain.MsgManager.Localize(Pending) });
            t.Rows.Add(new object[] { Approve, ftsmain.MsgManager.Localize(Approve) });
            return t;
        }
    }
}
