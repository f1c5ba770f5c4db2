/*
 * Defines IDs for who signs, a manager, an employee or one of five steps, and turns them into
 * localized ID/Name lookup tables. GetDataTable lists all seven, while GetDataTableSignOFContract
 * lists only manager and employee under their own localization keys. GetName localizes a single ID
 * with a different key pattern.
 */
using System;

namespace GARRERIA.Base.Web
{
	public class Sign_Of
    {
        public const string Manager = "Manager";
        public const string Employee = "Employee";
        public const string Step1 = "Step1";
        public const string Step2 = "Step2";
        public const string Step3 = "Step3";
        public const string Step4 = "Step4";
        public const string Step5 = "Step5";
        /// <summary>
        /// Builds the message key by prefixing the ID, so Step1 becomes TEXT...Step1. This differs
        /// from the MayChamCong.Signof keys used by the tables.
        /// </summary>
        public static string GetName(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string ID)
        {
            return ftsmain.MsgManager.Localize("TEXT..." + ID);
        }

        public static System.Data.DataTable GetDataTable(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable Dm = new System.Data.DataTable();
            Dm.TableName = "dm_signof";
            System.Data.DataColumn idColumn = Dm.Columns.Add("ID", typeof(System.String));
            System.Data.DataColumn shortnameColumn = Dm.Columns.Add("Name", typeof(System.String));
            // Rows.Add with an object array fills columns in order, ID first and then Name.
            System.Data.DataRow dr = Dm.Rows.Add(new object[] { Sign_Of.Manager, ftsmain.MsgManager.Localize("MayChamCong.Signof.Manager") });

            dr = Dm.Rows.Add(new object[] { Sign_Of.Employee, ftsmain.MsgManager.Localize("MayChamCong.Signof.Employee") });

            dr = Dm.Rows.Add(new object[] { Sign_Of.Step1, ftsmain.MsgManager.Localize("MayChamCong.Signof.Step1") });

            dr = Dm.Rows.Add(new object[] { Sign_Of.Step2, ftsmain.MsgManager.Localize("MayChamCong.Signof.Step2") });

            dr = Dm.Rows.Add(new object[] { Sign_Of.Step3, ftsmain.MsgManager.Localize("MayChamCong.Signof.Step3") });

            dr = Dm.Rows.Add(new object[] { Sign_Of.Step4, ftsmain.MsgManager.Localize("MayChamCong.Signof.Step4") });

            dr = Dm.Rows.Add(new object[] { Sign_Of.Step5, ftsmain.MsgManager.Localize("MayChamCong.Signof.Step5") });


            // AcceptChanges marks the rows Unchanged, so they are not reported as pending
            // additions. The primary key is set afterwards, which requires the seven IDs to be
            // unique and enables lookup by ID through Rows.Find.
            Dm.AcceptChanges();
            Dm.PrimaryKey = new System.Data.DataColumn[] { Dm.Columns["ID"] };
            return Dm;
        }


        public static System.Data.DataTable GetDataTableSignOFContract(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            System.Data.DataTable Dm = new System.Data.DataTable();
            Dm.TableName = "dm_signof_contract";
            System.Data.DataColumn idColumn = Dm.Columns.Add("ID", typeof(System.String));
            System.Data.DataColumn shortnameColumn = Dm.Columns.Add("Name", typeof(System.String));
            // Uses the same two IDs as the full table, but the keys end in 2, so these names come
            // from separate resource entries.
            System.Data.DataRow dr = Dm.Rows.Add(new object[] { Sign_Of.Manager, ftsmain.MsgManager.Localize("MayChamCong.Signof.Manager2") });
            dr = Dm.Rows.Add(new object[] { Sign_Of.Employee, ftsmain.MsgManager.Localize("MayChamCong.Signof.Employee2") });
            Dm.AcceptChanges();
            Dm.PrimaryKey = new System.Data.DataColumn[] { Dm.Columns["ID"] };
            return Dm;
        }
    }
}
