/*
 * Reads and prepares rows of the asm_asset_inspection table on top of ObjectBase, keeping the main
 * table and its localized reference tables together in one DataSet. The constructors choose
 * whether to load at once, and LoadFields registers column metadata. Each loader builds a SQL
 * string, fills the table named TableName and points DataTable at it again, so any filter fields
 * (Prkey, Pr_Key, IsApprove, Status, Is_approved, Step_Employee_Id) must be set before calling the
 * loader that reads them. LoadDataByOrg uses GetNextStep for its step condition. SetManager fills
 * the workflow columns of a row, and SendEmailStep passes a row and an email template to the
 * shared step mailer.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Asm_Asset_Inspection : ObjectBase
    {
        /// <summary>
        /// Read only by LoadDataByPrKey. It is separate from Pr_Key, which only LoadDataByOrg
        /// reads, so setting one has no effect on the other loader.
        /// </summary>
        public string Prkey;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Starts as the ASM_ASSET_INSPECTION code from Dm_Job_Tran, and the code here never
        /// reassigns it.
        /// </summary>
        public string Job_Tran_Id = Dm_Job_Tran.ASM_ASSET_INSPECTION;
        public string Employee_Id_Mng = string.Empty;
        /// <summary>
        /// When empty, GetNextStep returns an empty string, so LoadDataByOrg adds no step text.
        /// LoadDataByOrg also binds this value as a command parameter every time it runs.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// LoadDataByOrg reads Length on this field directly, so it must never be set to null. Only
        /// its length, not its content, decides whether the extra block is appended.
        /// </summary>
        public string IsApprove = string.Empty;
        public string Pr_Key = string.Empty;
        /// <summary>
        /// A non-empty value adds a status condition in LoadDataByOrg, and the value is bound as a
        /// parameter there even when it is empty.
        /// </summary>
        public string Status = string.Empty;
        public string mTranId = string.Empty;
        /// <summary>
        /// Only one exact looked-up value adds a condition in LoadDataByOrg. Any other non-empty
        /// value leaves the query unchanged.
        /// </summary>
        public string Is_approved = string.Empty;
        /// <summary>
        /// initialize data
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object to attach to</param>
        public Asm_Asset_Inspection(GARRERIAMain ftsmain): base (ftsmain, "asm_asset_inspection") {
            // This is the only constructor that names the table with a literal. It also builds the
            // field list before loading, while the other loading constructors load first.
            LoadFields();
            LoadData();
        }

        public Asm_Asset_Inspection(GARRERIAMain ftsmain, bool isempty):base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7700585))
        {
            // With isempty true, no query runs and DataTable stays as the base class left it. The
            // field list is still built so the object can describe its columns.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

    

        /// <summary>
        /// initialize data
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object to attach to</param>
        public Asm_Asset_Inspection(GARRERIAMain ftsmain, DataSet ds, string tranId) : base(ftsmain, ds, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7700585), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607092) != 0)
        {
            // No query runs here. The caller's DataSet goes to the base class with the table name,
            // and only the transaction id and the field list are set.
            mTranId = tranId;
            LoadFields();
        }

        /// <summary>
        /// initialize data
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object to attach to</param>
        /// <param name="isEmpty">Load empty data or not</param>
        public Asm_Asset_Inspection(GARRERIAMain ftsmain, bool isEmpty, string tranID)
            : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7700585))
        {
            // Works like the two-argument constructor: data is loaded only when isEmpty is false,
            // and the field list is built in both cases.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// initialize data
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain object to attach to</param>
        public Asm_Asset_Inspection(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc) : base(ftsmain, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7700585), NoDanhMuc)
        {
            // NoDanhMuc is passed straight to the base constructor. The load-then-fields order is
            // the same as in the other isempty constructors.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Sets the same field that the DataSet constructor sets, for objects built through the
        /// other constructors.
        /// </summary>
        public void SetTranId(string tranid)
        {
            this.mTranId = tranid;
        }

        /// <summary>
        /// Set field information for user's reference
        /// </summary>
        public override void LoadFields()
        {
            // Each entry asks the shared FieldManager for one column of TableName. The DbType is
            // cast from a looked-up number, and the flag is true when another looked-up number is
            // non-zero. Several of these column keys are also written by SetManager (the step
            // columns, status and manager fields), so renaming a column means editing both places.
            this.FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606716), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606720) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7695884), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606724), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606728) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7695915), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606732), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606736) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7233771), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606740), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606744) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7233697), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606748), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606752) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7233730), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606756), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606760) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7411), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606764), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606768) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(11982), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606772), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606776) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3863267), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606780), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606784) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7695946), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606788), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606792) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416216), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606796), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606800) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416259), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606804), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606808) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416314), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606812), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606816) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84536), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606820), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606824) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(215673), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606828), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606832) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7695981), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606836), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606840) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7696016), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606844), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606848) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36334), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606852), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606856) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7298), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606860), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606864) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84490), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606868), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606872) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84645), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606876), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606880) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84490), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606884), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606888) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(147076), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606892), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606896) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(12311), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606900), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606904) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606908), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606912) != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84612), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606916), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606920) != 0)
            };
            this.ExcludedFieldList = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7696047);
        }

        /// <summary>
        /// Load other table by foreign key
        /// </summary>
        public override void LoadOtherDm()
        {
            // DataTableCollection.IndexOf returns -1 when the DataSet has no table of that name.
            // Each of the six blocks loads its localized reference table only when that index is
            // below the looked-up bound, so the bound decides whether a table already present is
            // loaded again.
            if (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606924) > this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(420066)))
            {
                DataTable dm = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(420066), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            if (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606928) > this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(105930)))
            {
                DataTable dm = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(105930), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7282442), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            if (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606932) > this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069)))
            {
                DataTable dm = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85069), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
            }
            if (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606936) > this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7696160)))
            {
                DataTable dm = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7696160), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
            }
            if (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606940) > this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85242)))
            {
                DataTable dm = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(85242), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(273831));
            }
            if (A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606944) > this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31283)))
            {
                DataTable dm = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31283), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31517));
            }
        }
        /// <summary>
        /// Builds the step condition text that LoadDataByOrg places into its query. The STEP_1
        /// default applies only when a caller leaves out the argument, and LoadDataByOrg always
        /// passes its own value.
        /// </summary>
        private string GetNextStep(string current = "STEP_1")
        {
            // With no Step_Employee_Id there is nothing to filter on. The empty result then adds
            // nothing to LoadDataByOrg's concatenation.
            if (!string.IsNullOrEmpty(this.Step_Employee_Id))
            {
                // A null or empty current step switches to a fixed format around the step table
                // key instead of the concatenated form below.
                if (string.IsNullOrEmpty(current))
                {
                    return string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(227519), base.GARRERIAMain.GetTableKey(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84612)), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5021));
                }
                // string.Concat joins the array in index order and treats unset (null) slots as
                // empty. The looked-up indices, not the order of the assignment lines, decide
                // where current and the table key land in the result.
                string[] param = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606948)];
                param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606952)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37289);
                param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606956)] = current;
                param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606960)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(227568);
                param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606964)] = base.GARRERIAMain.GetTableKey(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84612));
                param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606968)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5021);
                return string.Concat(param);
            }
            return string.Empty;
        }
        /// <summary>
        /// Load a blank report to be used if source is empty (for business object only
        /// </summary>
        public override void LoadEmptyData()
        {
            // The empty-result query takes no parameters and reads no filter fields.
            string sql = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7696217);
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // DataTable is null until the first load. After that, its old rows are cleared so the
            // fill below does not mix with rows from an earlier load.
            if (this.DataTable != null)
            {
                // Clean up current table if exist
                this.DataTable.Clear();
            }
            // Filling by TableName and then reading DataSet.Tables[TableName] keeps DataTable
            // pointing at the table that actually holds the rows. This matters on a first load,
            // when that table may not exist before the fill.
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            // Reference tables are loaded after the main table, so both end up in the same
            // DataSet.
            LoadOtherDm();
        }

        /// <summary>
        /// Load data from database
        /// </summary>
        public override void LoadData()
        {
            // The template is filled with TableName and a second looked-up piece, and no filter
            // field is read.
            string sql = string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416768), TableName, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7160604));
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Unlike the other loaders, this one neither clears DataTable nor calls LoadOtherDm. A
            // second call on the same object therefore fills a table that already holds rows.
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// lay du lieu theo prKey
        /// </summary>
        public void LoadDataByPrKey()
        {
            
            DbCommand dbCommand = null;
            string sql = string.Empty;
            // When Prkey is null or empty, this template runs as it stands, without string.Format,
            // so its placeholder text stays in the command.
            sql = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7696689);
            if (!string.IsNullOrEmpty(this.Prkey))
            {
                // Prkey goes into the SQL text as a literal rather than as a parameter, so its
                // single quotes are doubled first. For example, O'B becomes O''B.
                sql = string.Format(sql, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7145966), this.Prkey.Replace("'", "''"), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(71643));
            }
            dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                // Clean up current table if exist
                this.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }
        public void LoadDataByOrg()
        {
            // The base query is joined from pieces in index order, as in GetNextStep. It carries
            // the REJECT status code, the current user's EmployeeId and the step text. Later steps
            // treat the joined text as a format template, so the placeholders it contains decide
            // where each later argument lands.
            string[] param = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606972)];
            param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606976)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7696760);
            param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606980)] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT;
            param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606984)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7420872);
            param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606988)] = base.GARRERIAMain.UserInfo.EmployeeId;
            param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606992)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7421670);
            // Passes an explicit starting step. The slot is empty when Step_Employee_Id is empty.
            param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(606996)] = this.GetNextStep(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(223716));
            param[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607000)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7421745);
            string sql = string.Concat(param);
            // This compares against string.Empty with !=, so a null Pr_Key also passes and reaches
            // Functions.PopulateString. Quotes are doubled on that call's result, not on Pr_Key
            // itself.
            if (this.Pr_Key != string.Empty)
            {
                sql = string.Format(sql, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7421975), Functions.PopulateString(this.Pr_Key).Replace("'", "''"));
            }
            // When IsApprove's length exceeds the looked-up bound, a block is appended that places
            // the user's EmployeeId once and the step table key three times into the text.
            if (this.IsApprove.Length > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607004))
            {
                string[] param2 = new string[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607008)];
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607012)] = sql;
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607016)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7422016);
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607020)] = base.GARRERIAMain.UserInfo.EmployeeId;
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607024)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7422268);
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607028)] = base.GARRERIAMain.GetTableKey(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84612));
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607032)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7422442);
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607036)] = base.GARRERIAMain.GetTableKey(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84612));
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607040)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7422614);
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607044)] = base.GARRERIAMain.GetTableKey(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84612));
                param2[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607048)] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(225211);
                sql = string.Concat(param2);
            }
            // Each string.Format here works on the output of the previous one. A call fills the
            // placeholders present at that moment and turns doubled braces into single ones, so
            // the template must be written for the order Pr_Key, Status, Is_approved.
            if (this.Status != string.Empty)
            {
                sql = string.Format(sql, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7423733), base.GARRERIAMain.GetTableKey(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5021));
            }
            // The test uses == (ordinal string equality), so case or spacing differences in
            // Is_approved skip this condition.
            if (this.Is_approved != string.Empty)
            {
                if (this.Is_approved == A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7700178))
                {
                    sql = string.Format(sql, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7700213));
                }
            }
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are attached whichever filters were applied. Their names come from
            // the same keys passed to GetTableKey above, which ties the parameter names to the
            // text those keys produce.
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607052), this.Status);
            base.GARRERIAMain.DbMain.AddInParameter(dbCommand, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84612), (DbType)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607056), this.Step_Employee_Id);
            // The clear comes after the SQL and command are built, so an exception while building
            // them leaves the previous rows in place.
            if (this.DataTable != null)
            {
                // Clean up current table if exist
                this.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// lay du lieu theo prKey
        /// </summary>
        /// <param name="lisIdKey">chuoi prKey, neu nhieu prkey thi ngan cach boi dau phay</param>
        public void LoadDataByListPrKey(string lisIdKey)
        {
            // lisIdKey is expected as one or more keys separated by commas. Its quotes are doubled
            // before Functions.PopulateString runs. A null lisIdKey stays null through the ?.
            // operator and is passed to PopulateString as null.
            string sql = string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7700355), Functions.PopulateString(lisIdKey?.Replace("'", "''")));
            if (this.DataTable != null)
            {
                // Clean up current table if exist
                this.DataTable.Clear();
            }
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            // Reference tables follow the main rows, as in LoadEmptyData.
            LoadOtherDm();
        }
        
        public void SendEmailStep(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The template is built for this record from Row's first LoadFields column. If that
            // column holds DBNull, ToString gives an empty string, and a missing column makes the
            // indexer throw.
            TemplateHtm template = new Rpt_Email_Asset_Warranty(GARRERIAMain, Row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7285)].ToString());
            // RowTransfer, Row, the template and TemplateId go to the shared step mailer, together
            // with two null arguments and a flag that is true when the looked-up number is
            // non-zero.
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId, null, null, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607060) != 0);
        }

        public void GetDataByCODE_REQUEST(string code_request)
        {
            // code_request has its quotes doubled. If it is null, ?. keeps it null and
            // string.Format puts an empty string in its slot.
            string sql = string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7700460), code_request?.Replace("'", "''"), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(18894));
            // As in the other loaders, old rows are cleared before the fill. No reference tables
            // are loaded here.
            if (this.DataTable != null)
            {
                // Clean up current table if exist
                this.DataTable.Clear();
            }
            DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Writes the workflow fields into row in place and does not save it. Empty optional
        /// arguments leave their columns unchanged, except status, which is reset to DRAFT first
        /// and then replaced by status_id when one is given.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            // This column is written here and again only when GetManager returns enough rows. Its
            // final value therefore depends on whether the manager lookup succeeded.
            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84490)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607064);
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7298)] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(36984)] = employee_id;
            }
            row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            if (!string.IsNullOrEmpty(status_id))
            {
                row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)] = status_id;
            }
            // The status name column is optional in the table. Its text comes from
            // Job_Tran_Status.GetName, using a key formatted from the status just written, with
            // the status itself as the last argument.
            if (row.Table.Columns.Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84818)))
            {
                row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84818)] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.GetName(base.GARRERIAMain, string.Format(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(4547430), row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString()), row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(79309)].ToString());
            }
            // STEP maps a looked-up step number to an eStep for each of the three step columns
            // that exists and holds a non-empty value. Dictionary.Add throws if two of the
            // looked-up numbers are equal.
            Dictionary<int, eStep> STEP = new Dictionary<int, eStep>();
            if (row.Table.Columns.Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416216)))
            {
                string step1 = row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416216)].ToString();
                if (!string.IsNullOrEmpty(step1))
                {
                    int i = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607068);
                    string s = string.Empty;
                    string e = string.Empty;
                    // GetWork_Mail fills e and then s, but eStep receives them in the order s, e.
                    // Keep this pairing if either signature changes.
                    GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetWork_Mail(base.GARRERIAMain, step1, out e, out s);
                    STEP.Add(i, new eStep(step1, s, e));
                }
            }
            if (row.Table.Columns.Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416259)))
            {
                string step2 = row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416259)].ToString();
                if (!string.IsNullOrEmpty(step2))
                {
                    int i = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607072);
                    string s = string.Empty;
                    string e = string.Empty;
                    GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetWork_Mail(base.GARRERIAMain, step2, out e, out s);
                    STEP.Add(i, new eStep(step2, s, e));
                }
            }
            if (row.Table.Columns.Contains(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416314)))
            {
                string step3 = row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7416314)].ToString();
                if (!string.IsNullOrEmpty(step3))
                {
                    int i = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607076);
                    string s = string.Empty;
                    string e = string.Empty;
                    GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetWork_Mail(base.GARRERIAMain, step3, out e, out s);
                    STEP.Add(i, new eStep(step3, s, e));
                }
            }
            // The transaction id and the other column are read from row after the writes above, so
            // a job_tran_id argument already applies here. Pr_Org_Contly, the step map and a fixed
            // constant are passed through unchanged.
            DataSet ds = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(base.GARRERIAMain, row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7298)].ToString(), row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(3863267)].ToString(), Pr_Org_Contly, STEP, A.ceee1778ab98036cafbac90a9534b81b0.c7a4c285f65396d2fcd374cf49aa4c9d6);
            // If the returned DataSet has no table of this name, the indexer yields null and
            // reading Rows throws. When the row count passes the bound, the three manager fields
            // are copied from the row at a looked-up index.
            if (ds.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(216137)].Rows.Count > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607080))
            {
                DataRow dr = ds.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(216137)].Rows[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607084)];
                row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84536)] = dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84536)];
                row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(215673)] = dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(215673)];
                row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84645)] = dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84645)];
                // This is set only on the found-manager path, so a row with no manager result
                // keeps the value written at the start of the method.
                row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(84490)] = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(607088);
            }
        }
    }
}
