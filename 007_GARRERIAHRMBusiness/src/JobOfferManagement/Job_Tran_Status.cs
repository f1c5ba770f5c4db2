/*
 * Holds the status codes for job transactions and builds localized pick lists of them, either as
 * DataTables with ID and NAME columns keyed on ID, or as lists of ItemCombobox. Each builder pairs
 * a status code with the text that ResourceManager.GetLocalizedText returns for a resource group
 * and that code, so one code can show different text depending on the group a builder passes. The
 * instance side follows the ObjectBase pattern: a constructor loads data, skips it, or takes a
 * supplied DataSet, then LoadFields describes the record's columns and SetRole binds the security
 * function. No builder keeps state; each call creates a new table or list.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Status: ObjectBase
    {
        /// <summary>
        /// These five codes are compile-time constants, and none of the list builders below include
        /// them, so they never appear in a pick list built here. REJECTED and REJECT are different
        /// strings, so a comparison between them never matches.
        /// </summary>
        public const string WAIT = "WAIT";
        public const string PENDING = "PENDING";
        public const string RECEIVED = "RECEIVED";
        public const string REJECTED = "REJECTED";
        public const string ACC_ACCEPT = "ACC_ACCEPT";

        /// <summary>
        /// Always calls LoadData and then LoadFields, so the field list is built after any data is
        /// loaded.
        /// </summary>
        public Job_Tran_Status(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Job_Tran_Status")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, giving an object with its field list but no
        /// loaded rows. Passing false behaves the same as the one-argument constructor.
        /// </summary>
        public Job_Tran_Status(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Job_Tran_Status")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Hands the caller's DataSet to the base constructor and does not call LoadData, so the
        /// rows come from that DataSet and only the field list is built here.
        /// </summary>
        public Job_Tran_Status(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
           : base(ftsmain, ds, "Job_Tran_Status")
        {
           
            LoadFields();
        }
        /// <summary>
        /// Like the DataSet constructor, but also passes a caller-chosen table name. LoadFields
        /// reads this.TableName, so the field lookups use whatever name the base ends up holding.
        /// </summary>
        public Job_Tran_Status(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Job_Tran_Status")
        {

            LoadFields();
        }
        /// <summary>
        /// These are static fields rather than constants, so every builder reads their current
        /// values each time it runs. Each one is both the ID stored in a row and the key used to
        /// look up its localized text.
        /// </summary>
        public static string DRAFT = "DRAFT";
        public static string WAITEDIT = "WAITEDIT";
        public static string WAITCANCEL = "WAITCANCEL";
        public static string SUBMIT = "SUBMIT";
        public static string WITHDRAW = "WITHDRAW";
        public static string CHECK = "CHECK";
        public static string CHECKED = "CHECKED";
        public static string CANCEL = "CANCEL";
        public static string REJECT = "REJECT";
        public static string ACCEPT = "ACCEPT";
        public static string APPROVED = "APPROVED";
        public static string FINISH = "FINISH";
        public static string MSG = "MSG";
        /// <summary>
        /// Used as it stands by no builder in this file, like CHECKED_PLAN, APPROVED_PLAN, WAITEDIT
        /// and WAITCANCEL.
        /// </summary>
        public static string CHECK_PALN = "CHECK_PALN";
        public static string CHECKED_PLAN = "CHECKED_PLAN";
        public static string APPROVED_PLAN = "APPROVED_PLAN";
        /// <summary>
        /// VIEW appears only in LoadStatusManager.
        /// </summary>
        public static string VIEW = "VIEW";
        public static string STATUS_INVENTORY_PLAN = "STATUS_INVENTORY_PLAN";
        public static string STATUS_INVENTORY_PERFORM = "STATUS_INVENTORY_PERFORM";
        public static string PERIODIC = "PERIODIC";
        public static string WEIRDO = "WEIRDO";



        
        /// <summary>
        /// Passes both arguments straight to GetLocalizedText: rsid picks the resource group and
        /// name is the key inside it. For example, (main, "Job_Tran_Status", DRAFT) gives the same
        /// text as the DRAFT row in LeftJoin.
        /// </summary>
        public static string GetName(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string rsid, string name)
        {
            return garreriaMain.ResourceManager.GetLocalizedText(rsid, name);
        }

        /// <summary>
        /// Builds the widest DataTable here, 15 rows from DRAFT through WEIRDO, all localized from
        /// the "Job_Tran_Status" group. It carries the same table name as LoadStatus2, so a DataSet
        /// holding both needs one of them renamed.
        /// </summary>
        public static DataTable LeftJoin(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            DataTable alldt = new DataTable();
            alldt.TableName = "Job_Tran_Status_ACC";
            DataColumn column = alldt.Columns.Add("ID", typeof(string));
            DataColumn column1 = alldt.Columns.Add("NAME", typeof(string));

            // Row order here is the order a bound control shows them in; it is not alphabetical
            // and not the order of the field declarations.
            alldt.Rows.Add(new object[] { DRAFT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", DRAFT) });
            alldt.Rows.Add(new object[] { SUBMIT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", SUBMIT) });
            alldt.Rows.Add(new object[] { CHECK, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CHECK) });
            alldt.Rows.Add(new object[] { WITHDRAW, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", WITHDRAW) });
            alldt.Rows.Add(new object[] { CHECKED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CHECKED) });
            alldt.Rows.Add(new object[] { REJECT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", REJECT) });
            alldt.Rows.Add(new object[] { ACCEPT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", ACCEPT) });
            alldt.Rows.Add(new object[] { APPROVED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", APPROVED) });
            alldt.Rows.Add(new object[] { CANCEL, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CANCEL) });
            alldt.Rows.Add(new object[] { FINISH, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", FINISH) });
            alldt.Rows.Add(new object[] { MSG, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", MSG) });
            alldt.Rows.Add(new object[] { STATUS_INVENTORY_PLAN, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", STATUS_INVENTORY_PLAN) });
            alldt.Rows.Add(new object[] { STATUS_INVENTORY_PERFORM, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", STATUS_INVENTORY_PERFORM) });
            alldt.Rows.Add(new object[] { PERIODIC, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", PERIODIC) });
            alldt.Rows.Add(new object[] { WEIRDO, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", WEIRDO) });

            // Commits the added rows so they are Unchanged rather than Added, and a caller reading
            // GetChanges gets nothing from this fixed list.
            alldt.AcceptChanges();
            // Keying on ID lets callers use Rows.Find(code) to get the display name. Setting the
            // key throws if two rows share an ID, so every code added above must be distinct.
            alldt.PrimaryKey = new DataColumn[] { alldt.Columns["ID"] };
            return alldt;
        }

        /// <summary>
        /// Three rows, CHECK, REJECT and APPROVED, under the table name "Job_Tran_Status_ASM",
        /// which LoadStatus3 also uses. Text comes from the "Job_Tran_Status" group, not from a
        /// group named after the table.
        /// </summary>
        public static DataTable LoadStatus1(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            DataTable alldt = new DataTable();
            alldt.TableName = "Job_Tran_Status_ASM";
            DataColumn column = alldt.Columns.Add("ID", typeof(string));
            DataColumn column1 = alldt.Columns.Add("NAME", typeof(string));

            alldt.Rows.Add(new object[] { CHECK, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CHECK) });
            alldt.Rows.Add(new object[] { REJECT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", REJECT) });
            alldt.Rows.Add(new object[] { APPROVED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", APPROVED) });
            alldt.AcceptChanges();
            alldt.PrimaryKey = new DataColumn[] { alldt.Columns["ID"] };
            return alldt;
        }
        /// <summary>
        /// Eight rows: LeftJoin's list without SUBMIT, FINISH, MSG, the two inventory codes,
        /// PERIODIC and WEIRDO. DRAFT stays first.
        /// </summary>
        public static DataTable LoadStatus2(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            DataTable alldt = new DataTable();
            alldt.TableName = "Job_Tran_Status_ACC";
            DataColumn column = alldt.Columns.Add("ID", typeof(string));
            DataColumn column1 = alldt.Columns.Add("NAME", typeof(string));

            alldt.Rows.Add(new object[] { DRAFT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", DRAFT) });
            alldt.Rows.Add(new object[] { CHECK, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CHECK) });
            alldt.Rows.Add(new object[] { WITHDRAW, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", WITHDRAW) });
            alldt.Rows.Add(new object[] { CHECKED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CHECKED) });
            alldt.Rows.Add(new object[] { REJECT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", REJECT) });
            alldt.Rows.Add(new object[] { ACCEPT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", ACCEPT) });
            alldt.Rows.Add(new object[] { APPROVED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", APPROVED) });
            alldt.Rows.Add(new object[] { CANCEL, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CANCEL) });
            alldt.AcceptChanges();
            alldt.PrimaryKey = new DataColumn[] { alldt.Columns["ID"] };
            return alldt;
        }
        /// <summary>
        /// Six rows with the same codes, in the same order, as LoadStatusASM. Text here comes from
        /// "Job_Tran_Status", while LoadStatusASM reads "Job_Tran_Status_ASM", so the two can label
        /// a code differently.
        /// </summary>
        public static DataTable LoadStatus3(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            DataTable alldt = new DataTable();
            alldt.TableName = "Job_Tran_Status_ASM";
            DataColumn column = alldt.Columns.Add("ID", typeof(string));
            DataColumn column1 = alldt.Columns.Add("NAME", typeof(string));

            alldt.Rows.Add(new object[] { DRAFT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", DRAFT) });
            alldt.Rows.Add(new object[] { CHECK, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CHECK) });
            alldt.Rows.Add(new object[] { CHECKED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CHECKED) });
            alldt.Rows.Add(new object[] { REJECT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", REJECT) });
            alldt.Rows.Add(new object[] { APPROVED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", APPROVED) });
            alldt.Rows.Add(new object[] { CANCEL, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CANCEL) });
            alldt.AcceptChanges();
            alldt.PrimaryKey = new DataColumn[] { alldt.Columns["ID"] };
            return alldt;
        }
        /// <summary>
        /// Three rows, STATUS_INVENTORY_PLAN, APPROVED and CANCEL, in a table named
        /// "Job_Tran_Status_INVENTORY".
        /// </summary>
        public static DataTable LoadStatusLeavePlanDetail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            DataTable alldt = new DataTable();
            alldt.TableName = "Job_Tran_Status_INVENTORY";
            DataColumn column = alldt.Columns.Add("ID", typeof(string));
            DataColumn column1 = alldt.Columns.Add("NAME", typeof(string));

            alldt.Rows.Add(new object[] { STATUS_INVENTORY_PLAN, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", STATUS_INVENTORY_PLAN) });
            alldt.Rows.Add(new object[] { APPROVED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", APPROVED) });
            alldt.Rows.Add(new object[] { CANCEL, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CANCEL) });
            alldt.AcceptChanges();
            alldt.PrimaryKey = new DataColumn[] { alldt.Columns["ID"] };
            return alldt;
        }

        /// <summary>
        /// Returns a plain list instead of a DataTable, so there is no key and no duplicate check.
        /// Lookups by code must scan the list. The text comes from the "Job_Tran_Status_ASM" group.
        /// </summary>
        public static List<ItemCombobox> LoadStatusASM(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            string table = "Job_Tran_Status_ASM";
            return new List<ItemCombobox>() {
                new ItemCombobox(Job_Tran_Status.DRAFT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.DRAFT)),
                new ItemCombobox(Job_Tran_Status.CHECK, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.CHECK)),
                new ItemCombobox(Job_Tran_Status.CHECKED, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.CHECKED)),
                new ItemCombobox(Job_Tran_Status.REJECT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.REJECT)),
                new ItemCombobox(Job_Tran_Status.APPROVED, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.APPROVED)),
                new ItemCombobox(Job_Tran_Status.CANCEL, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.CANCEL)),
            };
        }

        /// <summary>
        /// The same six items as LoadStatusASM plus SUBMIT at the end, seven in total, localized
        /// from "JOB_Evaluation_Contract_STATUS".
        /// </summary>
        public static List<ItemCombobox> LoadJobTranStatus_EvaluationContract(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            string table = "JOB_Evaluation_Contract_STATUS";
            return new List<ItemCombobox>() {
                new ItemCombobox(Job_Tran_Status.DRAFT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.DRAFT)),
                new ItemCombobox(Job_Tran_Status.CHECK, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.CHECK)),
                new ItemCombobox(Job_Tran_Status.CHECKED, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.CHECKED)),
                new ItemCombobox(Job_Tran_Status.REJECT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.REJECT)),
                new ItemCombobox(Job_Tran_Status.APPROVED, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.APPROVED)),
                new ItemCombobox(Job_Tran_Status.CANCEL, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.CANCEL)),
                new ItemCombobox(Job_Tran_Status.SUBMIT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.SUBMIT)),
            };
        }

        /// <summary>
        /// Three items, APPROVED, SUBMIT and CANCEL, in that order, localized from
        /// "HR_Evaluation_Contract_STATUS". That is a different group from the one
        /// LoadJobTranStatus_EvaluationContract uses, so shared codes can get different text.
        /// </summary>
        public static List<ItemCombobox> LoadStatus_EvaluationContract(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            string table = "HR_Evaluation_Contract_STATUS";
            return new List<ItemCombobox>() {
                new ItemCombobox(Job_Tran_Status.APPROVED, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.APPROVED)),
                new ItemCombobox(Job_Tran_Status.SUBMIT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.SUBMIT)),
             
                new ItemCombobox(Job_Tran_Status.CANCEL, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.CANCEL))
                
            };
        }

        /// <summary>
        /// Only DRAFT and APPROVED, with their text from "Job_Tran_Status_ASM".
        /// </summary>
        public static List<ItemCombobox> LoadStatusPR_ITEM(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            string table = "Job_Tran_Status_ASM";
            return new List<ItemCombobox>() {
                new ItemCombobox(Job_Tran_Status.DRAFT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.DRAFT)),
                
                new ItemCombobox(Job_Tran_Status.APPROVED, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.APPROVED)),
                
            };
        }

        /// <summary>
        /// DRAFT, REJECT and APPROVED from the "Job_Tran_Status_ASM" group. This is LoadStatus1
        /// with DRAFT in place of CHECK.
        /// </summary>
        public static List<ItemCombobox> LoadStatusHR_JSON(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            string table = "Job_Tran_Status_ASM";
            return new List<ItemCombobox>() {
                new ItemCombobox(Job_Tran_Status.DRAFT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.DRAFT)),
                new ItemCombobox(Job_Tran_Status.REJECT, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.REJECT)),
                new ItemCombobox(Job_Tran_Status.APPROVED, ftsmain.ResourceManager.GetLocalizedText(table, Job_Tran_Status.APPROVED)),
            };
        }

        /// <summary>
        /// Seven rows under the table name "Job_Tran_Status_ALL". The first six are this class's
        /// codes, localized from "Job_Tran_Status".
        /// </summary>
        public static DataTable LoadStatusManager(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            DataTable alldt = new DataTable();
            alldt.TableName = "Job_Tran_Status_ALL";
            DataColumn column = alldt.Columns.Add("ID", typeof(string));
            DataColumn column1 = alldt.Columns.Add("NAME", typeof(string));

            alldt.Rows.Add(new object[] { VIEW, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", VIEW) });
            alldt.Rows.Add(new object[] { CHECKED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CHECKED) });
            alldt.Rows.Add(new object[] { ACCEPT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", ACCEPT) });
            alldt.Rows.Add(new object[] { APPROVED, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", APPROVED) });
            alldt.Rows.Add(new object[] { CANCEL, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", CANCEL) });
            alldt.Rows.Add(new object[] { SUBMIT, garreriaMain.ResourceManager.GetLocalizedText("Job_Tran_Status", SUBMIT) });
            // The last row takes both its code and its text from IV_StatusInventory rather than
            // from this class. If that code equals any ID above, setting the primary key below
            // throws.
            alldt.Rows.Add(new object[] { IV_StatusInventory.DRAFT, garreriaMain.ResourceManager.GetLocalizedText("IV_StatusInventory", IV_StatusInventory.DRAFT) });

            alldt.AcceptChanges();
            alldt.PrimaryKey = new DataColumn[] { alldt.Columns["ID"] };
            return alldt;
        }
        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so calling it again drops any
        /// earlier entries instead of duplicating them. It asks FieldManager for seven columns of
        /// this.TableName, each with DbType.String and the same false flag, and keeps them in that
        /// order.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DECISIONNO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPANYID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENTID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEAMID", DbType.String, false));
            
        }
        /// <summary>
        /// Binds this object to the CRUD_JOB_TRAN_STATUS entry of MIRORIAFunctionCollection by
        /// storing it in mMIRORIAFunction. Nothing else in this file reads that field.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_JOB_TRAN_STATUS;
        }
    }
}
