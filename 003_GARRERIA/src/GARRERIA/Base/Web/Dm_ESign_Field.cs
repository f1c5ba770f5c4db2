/*
 * Keeps the Dm_ESign_Field rows, one per field name found in a PDF, for a pair of Pr_Key_Tran_No
 * and Job_Tran_Id keys. LoadData queries the table and, when both keys and a PDF source give a
 * list of field names, syncs the rows to that list and saves them. It deletes rows whose Row_Id is
 * missing from the list, adds rows for new names, and sets Row_No to each name's position. When
 * LoadData runs from the constructor, both keys still hold their empty initial values, so every
 * row is loaded and no sync happens. LoadEmptyData loads the Is_Other rows plus the lookup tables
 * from LoadOtherDm.
 */
namespace GARRERIA.Base.Web
{
#region Using
using System;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography.X509Certificates;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using System.Collections.Generic;
#endregion

    public partial class Dm_ESign_Field : ObjectBase
    {
        #region Private Variablies
        /// <summary>
        /// When this is non-empty, field names are read from it. A non-empty FileByte overrides it,
        /// because FileByte is read afterwards.
        /// </summary>
        private string _PDF_Contract = string.Empty;
        #endregion

        #region Public Variables
        /// <summary>
        /// Holds the PDF as bytes. An empty or null array means no byte source.
        /// </summary>
        public byte[] FileByte = new byte[0];
        public string Job_Tran_Id = string.Empty;
        public string Pr_Key_Tran_No = string.Empty;
        /// <summary>
        /// Field names in PDF order, and a name's index becomes its Row_No. The list is not reset
        /// between LoadData calls, so if neither source is set, the list from an earlier call is
        /// used again.
        /// </summary>
        List<string> Ls_FieldPDF;
        #endregion

        #region Constructur
        /// <summary>
        /// LoadData runs before LoadFields, and the field initialisers have already set both keys
        /// to empty, so this first load has no filter.
        /// </summary>
        public Dm_ESign_Field(GARRERIAMain ftsmain) :
            base(ftsmain, "Dm_ESign_Field")
        {
            LoadData();
            LoadFields();
        }
        #endregion

		#region Functions

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so calling it again does not add
        /// duplicates.
        /// </summary>
        public override void LoadFields()
        {
            #region ID Field
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key_Tran_No", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_Id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Row_No", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sell_Over", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_New", DbType.Boolean, true));

            #endregion
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ECONTRACT;
        }

        /// <summary>
        /// Load DM ที่เกี่ยวข้อง
        /// </summary>
        public override void LoadOtherDm()
        {
            // Load Document  Type
            if (this.DataSet.Tables.IndexOf("Dm_Document_Type") < 0)
            {
                // The IndexOf check stops repeated calls from adding the table a second time, as
                // long as the returned table carries the name being checked.
                this.DataSet.Tables.Add(Sign_Of.GetDataTable(this.GARRERIAMain));
            }

            //Load ECONTRACT SIGN_OF
            if (this.DataSet.Tables.IndexOf("EContractTempReports") < 0)
            {
                this.DataSet.Tables.Add(Sign_Of.GetDataTableSignOFContract(this.GARRERIAMain));
            }

        }

        public override void LoadData()
        {
            // "1 = 1" lets each optional filter be added with a plain " And" clause.
            string Query = "Select * From Dm_ESign_Field Where 1 = 1";
            if (!string.IsNullOrEmpty(Pr_Key_Tran_No))
            {
                Query += " And Pr_Key_Tran_No = @Pr_Key_Tran_No";
            }


            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                Query += " And Job_Tran_Id = @Job_Tran_Id";
            }
            Query += " Order By Row_No";
            DbCommand Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            // Both parameters are always added, but a filter clause only appears in the query when
            // its value is non-empty.
            this.GARRERIAMain.DbMain.AddInParameter(Cmd, "Pr_Key_Tran_No", DbType.String, this.Pr_Key_Tran_No);
            this.GARRERIAMain.DbMain.AddInParameter(Cmd, "Job_Tran_Id", DbType.String, this.Job_Tran_Id);
            this.GARRERIAMain.DbMain.LoadDataSet(Cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // The sync runs only when both keys are set, because new rows are stamped with both of
            // them.
            if (!string.IsNullOrEmpty(Pr_Key_Tran_No))
            {
                if (!string.IsNullOrEmpty(Job_Tran_Id))
                {
                    if (!string.IsNullOrEmpty(_PDF_Contract))
                    {
                        Ls_FieldPDF = SignSetting.GetIndexPdf(_PDF_Contract);
                    }

                    if (this.FileByte != null)
                    {
                        if (this.FileByte.Length != 0)
                            Ls_FieldPDF = SignSetting.GetIndexPdf(FileByte);
                    }
                    // An empty or missing list leaves the loaded rows as they are and saves
                    // nothing.
                    if (Ls_FieldPDF != null)
                    {
                        if (Ls_FieldPDF.Count > 0)
                        {
                            // Clear Field
                            foreach (DataRow iDr in this.DataTable.Rows)
                            {
                                // A row whose Row_Id is not in the list is marked deleted. For
                                // example, with the list [A, B], a row with Row_Id C is removed
                                // when the data is saved.
                                if (Array.IndexOf(Ls_FieldPDF.ToArray(),iDr["Row_Id"].ToString()) == -1)
                                {
                                    iDr.Delete();
                                }

                            }
                            // Add New
                            foreach (string Field in Ls_FieldPDF)
                            {
                                // IndexOf returns the first match, so Row_No is zero-based and a
                                // repeated name takes its first position. For example, with [A, B,
                                // A], A gets 0 and B gets 1.
                                int iIdex = Ls_FieldPDF.IndexOf(Field);
                                // Single quotes are doubled so that the key values fit inside the
                                // DataTable filter's string literals. Select skips rows already
                                // marked deleted.
                                DataRow[] Drs = this.DataTable.Select("Pr_Key_Tran_No = '" + Pr_Key_Tran_No.Replace("'", "''")
                                                                      + "' And Job_Tran_Id = '" + Job_Tran_Id.Replace("'", "''")
                                                                      + "' And Row_Id = '" + (Field ?? string.Empty).Replace("'", "''") + "'");

                                // A name with no current row gets a new row, with an empty
                                // Sell_Over and Is_New set to true.
                                if (Drs.Length == 0)
                                {
                                    DataRow Dr = this.AddNew();
                                    Dr["Pr_Key_Tran_No"] = Pr_Key_Tran_No;
                                    Dr["Job_Tran_Id"] = Job_Tran_Id;
                                    Dr["Row_Id"] = Field;
                                    Dr["Row_No"] = iIdex;
                                    Dr["Sell_Over"] = string.Empty;
                                    Dr["Is_New"] = true;
                                }
                                else
                                {
                                    // Existing rows are renumbered to the name's position, and
                                    // then UpdateData writes the deletes, inserts and new Row_No
                                    // values.
                                    foreach (DataRow iDr in Drs)
                                    {
                                        iDr["Row_No"] = iIdex;
                                    }
                                }

                            }
                            // Update Row_No
                            this.UpdateData();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Ignores both keys and loads only rows with Is_Other = '1', then adds the lookup tables
        /// through LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string Query = "Select * From Dm_ESign_Field Where Is_Other = '1'";
            DbCommand Cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            this.GARRERIAMain.DbMain.LoadDataSet(Cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            //Load Document  Type
            this.LoadOtherDm();
        }


		#endregion
    }
}
