/*
 * Shows and edits the item rows linked to one pr_detail_id in an editable grid backed by a
 * Pr_Detail_Item data object. The constructor stores the ID, sets up the grid and layout, then
 * calls LoadData. The first LoadData call only creates an empty data object. Later calls copy the
 * ID onto that object and reload its rows for that ID. In the grid, ITEM_ID is a lookup against
 * DM_ITEM that fills ITEM_NAME and ITEM_IMAGE. PR_DETAIL_ID and ITEM_NAME are read-only.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace GARRERIA.Base.Business
{
	#region FrmPr_Detail_Item_EditList
	public class FrmPr_Detail_Item_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Typed reference to the same object held in DataObject; null until the first LoadData
        /// call, which is how LoadData tells its first call from later ones.
        /// </summary>
        private Pr_Detail_Item mPr_Detail_Item;
        string pr_detail_id = string.Empty;
		/// <summary>
		/// Builds only the designer layout; no data object is created and the grid is not
		/// configured.
		/// </summary>
		public FrmPr_Detail_Item_EditList()
		{
			InitializeComponent();
		}

        public FrmPr_Detail_Item_EditList(GARRERIAMain ftsmain,string _pr_detail_id)
            : base(ftsmain)
		{
            // Stored before LoadData runs because every LoadData call after the first copies this
            // value onto the data object.
            pr_detail_id = _pr_detail_id;
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            LoadData();
		}

		protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Padding = new System.Windows.Forms.Padding(5, 5, 8, 8);
            this.groupGrid.Size = new System.Drawing.Size(857, 184);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 280);
            this.groupBox.Size = new System.Drawing.Size(857, 70);
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(209, 5);
            this.split.Size = new System.Drawing.Size(5, 171);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(857, 70);
            // 
            // FrmPr_Detail_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(857, 350);
            this.Name = "FrmPr_Detail_Item";
            this.Text = "FrmPr_Detail_Item";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region BindGrid
        /// <summary>
        /// ITEM_ID gets a lookup column so GridTextBoxLookup can serve it, while the other three
        /// fields are plain text columns.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.BindData();
        }
		#endregion

        #region LoadData
        public override void LoadData()
        {
            // On the first call the data object is created with isempty true, so no rows are read
            // yet. Later calls reuse it and fetch only the rows whose PR_DETAIL_ID equals the
            // stored ID.
            if (mPr_Detail_Item == null)
            {
                DataObject = new Pr_Detail_Item(GARRERIAMain, true);
                mPr_Detail_Item = (Pr_Detail_Item)DataObject;
            }
            else
            {
                mPr_Detail_Item.pr_detail_id = pr_detail_id;
                mPr_Detail_Item.LoadDataByPrDetailID(pr_detail_id);
            }

        }
        #endregion

		#region SetControls
        public override void SetControls()
        {
            base.SetControls();
        }
		#endregion

		#region LoadLayout
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
		#endregion

		#region LayoutGrid
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // These columns are locked after the base layout runs so that stored column settings
            // cannot make them editable; ITEM_NAME is filled by the ITEM_ID lookup instead.
            grid.ViewGrid.Columns["PR_DETAIL_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ITEM_NAME"].OptionsColumn.AllowEdit = false;

        }
		#endregion

		#region GridTextBoxLookup
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased so the match does not depend on the column's
                // casing; columns other than ITEM_ID get no lookup.
                switch (ncol.FieldName.ToUpper())
                {
                    case "ITEM_ID":
                        {
                            // The filter "1=1" puts no restriction on DM_ITEM rows, and ITEM_NAME
                            // and ITEM_IMAGE are passed in both name arrays.
                            ProcessLookupColumn(Grid, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[] { "ITEM_NAME", "ITEM_IMAGE" }, new string[] { "ITEM_NAME", "ITEM_IMAGE" });
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Lookup errors go to the exception manager instead of escaping the grid event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		#endregion

		#region GetFrmDicList
        public override Type GetFrmDicList(string tablename)
        {

            // When the POS UI library is present, the list form type comes from GetTypeList on
            // GARRERIA.ShareUI.Common.GetTypeDic, created by reflection. Without that library, or
            // without a parameterless constructor, GetTypeDicBase decides, and it throws for
            // tables it does not know.
            if (System.IO.File.Exists(Functions.GetPathName() + "GARRERIA.POSUI.dll"))
            {
                Type MyType = System.Reflection.Assembly.LoadFile(Functions.GetPathName() + "GARRERIA.ShareUI.dll").GetType("GARRERIA.ShareUI.Common.GetTypeDic");
                Type[] mtype = new Type[0];
                System.Reflection.ConstructorInfo ci = MyType.GetConstructor(mtype);
                if (ci != null)
                {
                    object[] args = new object[] { };
                    return (Type)MyType.GetMethod("GetTypeList").Invoke(ci.Invoke(args), new object[] { tablename });
                }

            }
            return GetTypeDicBase.GetTypeList(tablename);
        }
		#endregion

        #region GetFrmDicEditDetail
        /// <summary>
        /// Unlike the list lookup, there is no reflection path here, so only dm_organization and
        /// dm_pr_detail resolve and any other name throws.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicBase.GetTypeEditDetail(tablename);
        } 
        #endregion

		#region SetTextFooter
        public override void SetTextFooter()
        {
            string fieldname = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();
            // The footer text is always reset to empty, whatever the current column or cell holds.
            grid.SetTextFooter(String.Empty);
        }
        #endregion
    }
	#endregion
}
