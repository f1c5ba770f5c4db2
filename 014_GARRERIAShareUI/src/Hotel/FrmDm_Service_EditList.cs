/*
 * Edits many service rows at once in a grid, built on the shared editable-list form. The
 * constructor hides the footer text, configures the grid and loads the layout. BindGrid builds the
 * columns over the business object's table and shows the three account IDs as combo columns looked
 * up in DM_ACCOUNT of the same DataSet. LoadData supplies that business object, and the GetFrmDic
 * methods resolve table names to form types through GetTypeDic.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Hotel;
namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Grid counterpart of FrmDm_Service_EditDetail, covering the same service columns.
	/// </summary>
	public class FrmDm_Service_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        #region Constructors

        public FrmDm_Service_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ShowTextFooter is turned off before the grid is configured.
        /// </summary>
        public FrmDm_Service_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            this.ShowTextFooter = false;
            this.ConfigGrid();
            this.LoadLayout();
        }
        #endregion Constructors

        #region Override Method
        /// <summary>
        /// The grid is created over the DataSet first; the column setup calls then configure its
        /// columns, and BindData runs last.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("SERVICE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("SERVICE_NAME"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_VAT"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            // The combo columns need a DM_ACCOUNT table in the DataSet; the DataTableCollection
            // indexer gives null when it is absent.
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo("INCOME_ACCOUNT_ID"),
                DataObject.DataSet.Tables["DM_ACCOUNT"],
                "ACCOUNT_NAME",
                "ACCOUNT_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                false);
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo("TAX_ACCOUNT_ID"),
                DataObject.DataSet.Tables["DM_ACCOUNT"],
                "ACCOUNT_NAME",
                "ACCOUNT_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                false);
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo("PR_ACCOUNT_ID"),
                DataObject.DataSet.Tables["DM_ACCOUNT"],
                "ACCOUNT_NAME",
                "ACCOUNT_ID",
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                false);
            // Here PR_DETAIL_ID is a plain text column, not the DM_PR_DETAIL lookup used by the
            // detail form.
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.BindData();
        }
        public override void LoadData()
        {
            // Builds Dm_Service without the extra flag that the detail form passes.
            this.DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Service(GARRERIAMain);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Always sets the footer to an empty string, whatever the current column or cell.
        /// </summary>
        public override void SetTextFooter()
        {
            string currcolname = grid.CurrentColumnName.ToUpper();
            string currvalue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }
        #endregion Override Method

        #region Dispose Methods
        protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
            {
                 components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Service_EditList";
            this.Name = "FrmDm_Service_EditList";
        }
	}
}
