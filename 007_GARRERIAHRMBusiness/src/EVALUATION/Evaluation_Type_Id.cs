/*
 * Builds fixed lookup lists for the evaluation module. Each list pairs a string code with a
 * display name fetched through the ResourceManager of the supplied GARRERIAMain. GetListItem
 * returns them as ItemCombobox entries, and every other method returns a two-column DataTable. All
 * the tables reuse the column names PeriodId and PeriodName whatever they hold, so any control or
 * lookup bound to one table can be bound to another. Every method builds a new table or list on
 * each call, so callers never share rows.
 */
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace GARRERIA.HRMBusiness.EVALUATION
{
   public partial class Evaluation_Type_Id
    {
        /// <summary>
        /// Period codes stored in the PeriodId column by Dm_Evaluation_Period; as const values they
        /// are compiled into any caller that reads them.
        /// </summary>
        public  const string PERIOD = "PERIOD";
        public const string DAY = "DAY";
        public const string MONTH = "MONTH";
        public const string LAST_MONTH = "LAST_MONTH";
        public const string FIRST_MONTH = "FIRST_MONTH";
        public const string QUARTER = "QUARTER";
        public const string YEAR = "YEAR";
        /// <summary>
        /// KPI
        /// </summary>
        public static string KPI = "KPI";
        /// <summary>
        /// KCI
        /// </summary>
        public static string KCI = "KCI";
        /// <summary>
        /// MBO
        /// </summary>
        public static string MBO = "MBO";
        /// <summary>
        /// Unlike the const period codes, these codes are ordinary static fields, so every method
        /// below reads their current value each time it runs.
        /// </summary>
        public static string OK = "OK";
        public static string NotOK = "NotOK";

        /// <summary>
        /// Codes for the rows of DM_Contract_Evaluation_Kpi_Status.
        /// </summary>
        public static string IS_EVALUATING = "IS_EVALUATING";
        public static string IS_EVALUATED = "IS_EVALUATED";
        public static string IS_NOT_INITIAL = "IS_NOT_INITIAL";
        /// <summary>
        /// Đưa list định kỳ
        /// </summary>
        public static string RECURRENT = "RECURRENT";
        /// <summary>
        /// TOPIC and SUDDEN go with RECURRENT in Dm_Batch_Evaluation; INTERNAL is not placed in any
        /// list built here.
        /// </summary>
        public static string TOPIC = "TOPIC";
        public static string SUDDEN = "SUDDEN";
        public static string INTERNAL = "INTERNAL";
        public static string REGULARLY = "REGULARLY";
        /// <summary>
        /// REGULARLY and NOW feed Dm_Exec_Status; PRESENTATION and DECISION feed
        /// Dm_Submission_Tran_Type.
        /// </summary>
        public static string NOW = "NOW";
        public static string PRESENTATION = "PRESENTATION";
        public static string DECISION = "DECISION";
        /// <summary>
        /// Returns the KPI, KCI and MBO codes as combobox items, in that order, with the same
        /// resource keys that getListItemDataTable uses.
        /// </summary>
        public static System.Collections.Generic.List<Base.Classes.ItemCombobox> GetListItem(GARRERIAMain garreRiaMain)
        {

            // Each item takes the code as its value and the localized text as its label; the code
            // itself is also passed to GetLocalizedText next to the resource key.
            return new System.Collections.Generic.List<Base.Classes.ItemCombobox>
            {
                new Base.Classes.ItemCombobox(KPI,garreRiaMain.ResourceManager.GetLocalizedText("CATEGORY_CONTRACT_ID_KPI",KPI)),
                new Base.Classes.ItemCombobox(KCI,garreRiaMain.ResourceManager.GetLocalizedText("CATEGORY_CONTRACT_ID_KCI",KCI)),
                new Base.Classes.ItemCombobox(MBO,garreRiaMain.ResourceManager.GetLocalizedText("CATEGORY_CONTRACT_ID_MBO",MBO))
            };
        }
        /// <summary>
        /// Lists the seven period codes in order, from PERIOD to YEAR, each with text from a key
        /// that starts with "Dm_EVALUATION_PERIOD_".
        /// </summary>
        public static DataTable Dm_Evaluation_Period(GARRERIAMain garreriaMain)
        {
            // A new standalone table is built on each call, so changes a caller makes to it do not
            // affect later calls.
            DataTable tb = new DataTable();
            tb.TableName = "Dm_Evaluation_Period";
            //Định nghĩa cột trong bảng
            DataColumn colPeriodId = tb.Columns.Add("PeriodId", typeof(string));
            DataColumn colPeriodName = tb.Columns.Add("PeriodName", typeof(string));

            //Mô tả dữ liệu từng dòng

            tb.Rows.Add(new object[] { PERIOD, garreriaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_PERIOD_PERIOD",PERIOD) }); //Cả kỳ

            tb.Rows.Add(new object[] { DAY, garreriaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_PERIOD_DAY", DAY) });

            tb.Rows.Add(new object[] { MONTH, garreriaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_PERIOD_MONTH",MONTH) });

            tb.Rows.Add(new object[] { LAST_MONTH, garreriaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_PERIOD_LAST_MONTH", LAST_MONTH) });

            tb.Rows.Add(new object[] { FIRST_MONTH, garreriaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_PERIOD_FIRST_MONTH", FIRST_MONTH) });

            tb.Rows.Add(new object[] { QUARTER, garreriaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_PERIOD_QUARTER", QUARTER) });

            tb.Rows.Add(new object[] { YEAR, garreriaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_PERIOD_YEAR", YEAR) });

            //Đấy dữ liệu vào bảng 
            
            tb.AcceptChanges();
            // The key is set after the rows are added, and every code is distinct, so setting it
            // succeeds; it lets callers find a row by code with Rows.Find, and adding a row with a
            // code already present throws a ConstraintException.
            tb.PrimaryKey = new DataColumn[] { tb.Columns["PeriodId"] };
            return tb;
        }
        /// <summary>
        /// Holds the same KPI, KCI and MBO entries as GetListItem, in a DataTable form, for callers
        /// that bind to tables.
        /// </summary>
        public static DataTable getListItemDataTable(GARRERIAMain garreRiaMain)
        {
            DataTable tb = new DataTable();
            // This table takes the name "Dm_Evaluation_Period" and the same column names as the
            // period table, although its rows are evaluation type codes.
            tb.TableName = "Dm_Evaluation_Period";
            //Định nghĩa cột trong bảng
            DataColumn colPeriodId = tb.Columns.Add("PeriodId", typeof(string));
            DataColumn colPeriodName = tb.Columns.Add("PeriodName", typeof(string));

            //Mô tả dữ liệu từng dòng
            tb.Rows.Add(new object[] { KPI, garreRiaMain.ResourceManager.GetLocalizedText("CATEGORY_CONTRACT_ID_KPI", KPI) });
            tb.Rows.Add(new object[] { KCI, garreRiaMain.ResourceManager.GetLocalizedText("CATEGORY_CONTRACT_ID_KCI", KCI) });
            tb.Rows.Add(new object[] { MBO, garreRiaMain.ResourceManager.GetLocalizedText("CATEGORY_CONTRACT_ID_MBO", MBO) });
            

            //Đấy dữ liệu vào bảng 

            tb.AcceptChanges();
            // AcceptChanges above marks every row Unchanged, so GetChanges on the returned table
            // finds nothing pending until the caller edits it.
            tb.PrimaryKey = new DataColumn[] { tb.Columns["PeriodId"] };
            return tb;
        }
        /// <summary>
        /// Builds the two result values, OK and NotOK, with keys "Dm_EVALUATION_STATUS_OK" and
        /// "Dm_EVALUATION_STATUS_NOT_OK".
        /// </summary>
        public static DataTable Evaluation_KPI_Results(GARRERIAMain garreRiaMain)
        {
            DataTable tb = new DataTable();
            tb.TableName = "Evaluation_KPI_Results";
            //Định nghĩa cột trong bảng
            DataColumn colPeriodId = tb.Columns.Add("PeriodId", typeof(string));
            DataColumn colPeriodName = tb.Columns.Add("PeriodName", typeof(string));

            //Mô tả dữ liệu từng dòng
            tb.Rows.Add(new object[] { OK, garreRiaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_STATUS_OK", OK) });
            tb.Rows.Add(new object[] { NotOK, garreRiaMain.ResourceManager.GetLocalizedText("Dm_EVALUATION_STATUS_NOT_OK", NotOK) });

            //Đấy dữ liệu vào bảng 

            tb.AcceptChanges();
            tb.PrimaryKey = new DataColumn[] { tb.Columns["PeriodId"] };
            return tb;
        }
        /// <summary>
        /// Builds the three evaluation states. Here the code itself is the resource key, and
        /// English text such as "In progress" goes in as the second argument instead of the code.
        /// </summary>
        public static DataTable DM_Contract_Evaluation_Kpi_Status(GARRERIAMain garreRiaMain)
        {
            DataTable tb = new DataTable();
            tb.TableName = "DM_Contract_Evaluation_Kpi_Status";
            //Định nghĩa cột trong bảng
            DataColumn colPeriodId = tb.Columns.Add("PeriodId", typeof(string));
            DataColumn colPeriodName = tb.Columns.Add("PeriodName", typeof(string));

            //Mô tả dữ liệu từng dòng
            tb.Rows.Add(new object[] { IS_EVALUATING, garreRiaMain.ResourceManager.GetLocalizedText("IS_EVALUATING", "In progress") }); 
            tb.Rows.Add(new object[] { IS_EVALUATED, garreRiaMain.ResourceManager.GetLocalizedText("IS_EVALUATED", "Evaluated") });
            tb.Rows.Add(new object[] { IS_NOT_INITIAL, garreRiaMain.ResourceManager.GetLocalizedText("IS_NOT_INITIAL", "Not initialized") });

            //Đấy dữ liệu vào bảng 

            tb.AcceptChanges();
            tb.PrimaryKey = new DataColumn[] { tb.Columns["PeriodId"] };
            return tb;
        }


        /// <summary>
        /// Builds the batch types. The key is the prefix plus the code: RECURRENT gives
        /// "Dm_Submission_Tran_Type_RECURRENT", the same prefix that Dm_Submission_Tran_Type uses
        /// for its own codes.
        /// </summary>
        public static DataTable Dm_Batch_Evaluation(GARRERIAMain garreriaMain)
        {
            DataTable tb = new DataTable();
            tb.TableName = "Dm_Batch_Evaluation";
            //Định nghĩa cột trong bảng
            DataColumn colPeriodId = tb.Columns.Add("PeriodId", typeof(string));
            DataColumn colPeriodName = tb.Columns.Add("PeriodName", typeof(string));

            //Mô tả dữ liệu từng dòng
            tb.Rows.Add(new object[] { RECURRENT, garreriaMain.ResourceManager.GetLocalizedText("Dm_Submission_Tran_Type_"+ RECURRENT, RECURRENT) });
            tb.Rows.Add(new object[] { TOPIC, garreriaMain.ResourceManager.GetLocalizedText("Dm_Submission_Tran_Type_" + TOPIC, TOPIC) });
            tb.Rows.Add(new object[] { SUDDEN, garreriaMain.ResourceManager.GetLocalizedText("Dm_Submission_Tran_Type_" + SUDDEN, SUDDEN) }); 

            //Đấy dữ liệu vào bảng 

            tb.AcceptChanges();
            tb.PrimaryKey = new DataColumn[] { tb.Columns["PeriodId"] };
            return tb;
        }

        /// <summary>
        /// Builds the execution statuses; for example, NOW is looked up under "Dm_Exec_Status_NOW".
        /// </summary>
        public static DataTable Dm_Exec_Status(GARRERIAMain garreriaMain)
        {
            DataTable tb = new DataTable();
            tb.TableName = "Dm_Exec_Status";
            //Định nghĩa cột trong bảng
            DataColumn colPeriodId = tb.Columns.Add("PeriodId", typeof(string));
            DataColumn colPeriodName = tb.Columns.Add("PeriodName", typeof(string));

            //Mô tả dữ liệu từng dòng
            tb.Rows.Add(new object[] { REGULARLY, garreriaMain.ResourceManager.GetLocalizedText("Dm_Exec_Status_" + REGULARLY, REGULARLY) }); 
            tb.Rows.Add(new object[] { NOW, garreriaMain.ResourceManager.GetLocalizedText("Dm_Exec_Status_" + NOW, NOW) }); 
            

            //Đấy dữ liệu vào bảng 

            tb.AcceptChanges();
            tb.PrimaryKey = new DataColumn[] { tb.Columns["PeriodId"] };
            return tb;
        }
        /// <summary>
        /// Builds the submission types PRESENTATION and DECISION, with keys such as
        /// "Dm_Submission_Tran_Type_DECISION".
        /// </summary>
        public static DataTable Dm_Submission_Tran_Type(GARRERIAMain garreriaMain)
        {
            DataTable tb = new DataTable();
            tb.TableName = "Dm_Submission_Tran_Type";
            //Định nghĩa cột trong bảng
            DataColumn colPeriodId = tb.Columns.Add("PeriodId", typeof(string));
            DataColumn colPeriodName = tb.Columns.Add("PeriodName", typeof(string));

            //Mô tả dữ liệu từng dòng
            tb.Rows.Add(new object[] { PRESENTATION, garreriaMain.ResourceManager.GetLocalizedText("Dm_Submission_Tran_Type_" + PRESENTATION, PRESENTATION) });
            tb.Rows.Add(new object[] { DECISION, garreriaMain.ResourceManager.GetLocalizedText("Dm_Submission_Tran_Type_" + DECISION, DECISION) });


            //Đấy dữ liệu vào bảng 

            tb.AcceptChanges();
            // Every table here ends the same way, with AcceptChanges and then a primary key on
            // PeriodId, so each one returns with no pending changes and can be searched by code.
            tb.PrimaryKey = new DataColumn[] { tb.Columns["PeriodId"] };
            return tb;
        }
    }
}
