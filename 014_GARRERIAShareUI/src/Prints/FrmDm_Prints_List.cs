/*
 * Lists print records in a grid and passes viewing, editing and deleting on to the shared
 * list-form base. Each constructor calls InitializeComponent, BindGrid, ConfigGrid, ConfigAction
 * and LoadLayout in that order. BindGrid reads DataObject, which LoadData sets to a Dm_Prints: in
 * SELECT mode it is built on the form's DataSet, and otherwise from GARRERIAMain alone. Before the
 * edit form opens, GetfrmDataEditDetail copies REPORT_NAME, PRINTS_ID and PRINTS_SERIE from the
 * focused row and hands them to FrmDm_Prints_EditDetail. DeleteRecord stops the delete of a print
 * that Dm_Prints reports as in use.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.ShareUI.Prints
{
    public class FrmDm_Prints_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These three values are overwritten only when the table has a REPORT_NAME column and a
        /// row is focused, so otherwise the values from an earlier call are passed to the edit
        /// form.
        /// </summary>
        private string report_name = string.Empty;
        private string printsid = string.Empty;
        private string printsserie = string.Empty;

        public FrmDm_Prints_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Prints")
		{
			InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
		}

        /// <summary>
        /// Takes an existing DataSet, table name, condition, value and allowempty flag and passes
        /// them unchanged to the base, then runs the same setup steps as the other constructor.
        /// </summary>
        public FrmDm_Prints_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
			// In SELECT mode Dm_Prints is built on the form's DataSet; any other mode builds it
			// from GARRERIAMain only.
			if (Mode==GARRERIA.Base.Classes.ListMode.SELECT)
                DataObject = new Dm_Prints(GARRERIAMain,DataSet);
			else
                DataObject = new Dm_Prints(GARRERIAMain);
        }

        public override void BindGrid()
        {
            // All columns are set up between CreateGrid and BindData; the extra true argument is
            // passed only for PRINTS_ID, ACCOUNT_ID_COST and the signing and organization fields
            // below.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Thiết lập và hiển thị thông tin lên lưới
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_NAME"));
            // The PRINTS_TYPE_ID choices come from PrintType.GetPrintTypeList, not from the
            // DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PRINTS_TYPE_ID"), GARRERIA.ShareBusiness.Prints.PrintType.GetPrintTypeList(GARRERIAMain));
            // The UNIT_ID combo reads the DM_UNIT table from the same DataSet, showing UNIT_NAME
            // and storing UNIT_ID, so that table must be in DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("UNIT_ID"), DataObject.DataSet.Tables["DM_UNIT"], "UNIT_NAME", "UNIT_ID", ComboComType.NameOnly);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_PRINTS"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("BATCH_QUANTITY"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_CHARACTER"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID_COST"), true);
            // PRINTS_VALUE is formatted with GARRERIAMain.TPSTVND, unlike the count columns above,
            // which pass 0.
            grid.SetNumberColumn(DataObject.GetFieldInfo("PRINTS_VALUE"), GARRERIAMain.TPSTVND);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_TYPE_NAME"));
            grid.SetTextColumn(DataObject.GetFieldInfo("SAMPLE_TEMPLATE_PRINTS"));

            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("FAX"));
            grid.SetTextColumn(DataObject.GetFieldInfo("WEBSITE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_ACCOUNT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("BANK_NAME"));

            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_SIGN"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PASSWORD_SIGN"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("KEY_CERT"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME2"), true);
			
			grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // lay report_name
            if (DataObject.DataTable.Columns.IndexOf("REPORT_NAME") >= 0)
            {
                // The row is read only when REPORT_NAME exists, and PRINTS_ID and PRINTS_SERIE are
                // read with it, so the table must also have those columns or the DataRow indexer
                // throws.
                DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (row != null)
                {
                    report_name = row["REPORT_NAME"].ToString();
                    this.printsid = row["PRINTS_ID"].ToString();
                    this.printsserie = row["PRINTS_SERIE"].ToString();
                }
            }
            // end thiết lập REPORT_NAME

            this.frmDataEditDetail = new FrmDm_Prints_EditDetail(this.GARRERIAMain, this, isnew, true, id, report_name, this.printsid, this.printsserie, Condition);
        }

        public override System.Type GetFrmDicEditList(string tablename)
        {
            // The form type for a lookup table comes from GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }

        public override void DeleteRecord()
        {
            // If the focused row's PRINTS_ID is in use, a GARRERIAException with key
            // IS_EXITS_USE_PRINTS is thrown before base.DeleteRecord, so nothing is deleted. With
            // no PRINTS_ID column or no focused row, the check is skipped and the base delete
            // runs.
            if (DataObject.DataTable.Columns.IndexOf("PRINTS_ID") >= 0)
            {
                DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if ((row != null) && ((DataObject as Dm_Prints).CheckExitsPrints(row["PRINTS_ID"].ToString())))
                {
                    throw new GARRERIAException("IS_EXITS_USE_PRINTS");
                }
            }
            base.DeleteRecord();
        }

        /// <summary>
        /// flgnew is passed to the base unchanged in both branches.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if (!flgnew)
            {
                if (DataObject.DataTable.Columns.IndexOf("PRINTS_ID") >= 0)
                {
                    DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                }
                base.ShowFormEditor(false);
            }
            else
                base.ShowFormEditor(true);
        }

        #region Component Designer generated code
        /// <summary>
        /// Releases the components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Prints_List";
            this.Name = "FrmDm_Prints_List";
        }
        #endregion
    }
}
