/*
 * Provides an editable grid of allowance detail rows. The constructor that takes the main object
 * builds the components, turns on the text footer, configures the grid and loads the layout.
 * LoadData creates a fresh Dm_Pr_Detail_Allowance as the data object, and BindGrid builds the
 * columns from that object's field info. Editing the allowance ID column calls ProcessLookupColumn
 * against the ALLOWANCE_ID reference, naming the description field in both of its field-name
 * arrays. LayoutGrid makes the description column non-editable, and the dictionary form types are
 * resolved from the table name through GetTypeDic.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Pr_Detail_Allowance_EditList : FrmDataEditList
    {
        #region Members
        /// <summary>
        /// Typed copy of DataObject, assigned in LoadData, and null until LoadData has run.
        /// </summary>
        private Dm_Pr_Detail_Allowance dm_pr_detail_allowance;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Contructors
        public FrmDm_Pr_Detail_Allowance_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor only builds components, while this one also sets the
        /// footer mode, configures the grid and loads the layout, in that order.
        /// </summary>
        public FrmDm_Pr_Detail_Allowance_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.InitializeComponent();
            this.ShowTextFooter = pnTextFooter.Enable;
            this.ConfigGrid();
            this.LoadLayout();
        }

        /// <summary>
        /// Each call replaces DataObject and then re-points the typed field, so both refer to the
        /// same new object.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new Dm_Pr_Detail_Allowance(this.GARRERIAMain);

            this.dm_pr_detail_allowance = (Dm_Pr_Detail_Allowance)this.DataObject;
        }

        /// <summary>
        /// Index check column, then system ID and description as filterable visible text, allowance
        /// ID as a lookup column, ordering as a number with D_2D, and the undo-flag date with empty
        /// format strings, followed by binding and a summary refresh.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(IDbDictionary.FIELD_FINDEXID));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldName.C_FSYSTEMID), ColumnInfo.EnableFilter, ColumnInfo.Visible);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(FieldName.C_FALLOWANCEID));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldName.C_FDESCRIPTION), ColumnInfo.EnableFilter, ColumnInfo.Visible);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(IDbDictionary.FIELD_FORDERING), GridColumnInfo.D_2D);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(IDbDictionary.FIELD_CUNDOFLAG_DATE), "", "");

            //Init data
            this.grid.BindData();
            //Update TextFooter
            this.grid.ViewGrid.UpdateSummary();
        }

        protected override void LayoutGrid()
        {
            // The base layout runs first, and the read-only setting below is applied after it.
            base.LayoutGrid();
            //Khong cho sua cot nay (cot read only)
            this.grid.ViewGrid.Columns[FieldName.C_FDESCRIPTION].OptionsColumn.AllowEdit = false;
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename); 
        }

        /// <summary>
        /// Clears the footer text whatever column or cell is current.
        /// </summary>
        public override void SetTextFooter()
        {
            string fieldname = this.grid.CurrentColumnName.ToUpper();
            string val_cell = this.grid.CurrentCellValue.ToString();
            this.grid.SetTextFooter(string.Empty);
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The upper-cased field name is compared with C_FALLOWANCEID, and any other column
                // is left untouched.
                if (ncol.FieldName.ToUpper().Equals(FieldName.C_FALLOWANCEID))
                {
                    // Passes Crypto.csIDReferenceListNull as the condition; the list form's
                    // selection constructor turns that value into an empty _condition.
                    base.ProcessLookupColumn(gr,
                        textbox, GARRERIA.Base.Classes.ReferenceItemSC.ALLOWANCE_ID, Crypto.csIDReferenceListNull, nrow, ncol,
                        new string[] { FieldName.C_FDESCRIPTION },
                        new string[] { FieldName.C_FDESCRIPTION });
                }
            }
            catch (GARRERIAException exception)
            {
                // Only GARRERIAException is reported here; any other exception reaches the caller.
                this.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        #endregion

        #region Terminated
        /// <summary>
        /// Disposes the designer container only when disposing is true, and always calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Pr_Detail_Allowance_EditList";
            this.Name = "FrmDm_Pr_Detail_Allowance_EditList";
        }
        #endregion
    }
}
