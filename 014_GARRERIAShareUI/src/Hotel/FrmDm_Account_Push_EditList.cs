/*
 * Backs an editable grid of account rows held by a Dm_Account_Push data object, with ACCOUNT_ID
 * entered as a lookup against DM_ACCOUNT. The runtime constructor hides the footer, configures the
 * grid and loads the layout, while LoadData creates the data object that BindGrid lays out in
 * three columns. When an ACCOUNT_ID cell is validated or its text box lookup is raised, the base
 * form's lookup helpers are called on DM_ACCOUNT and ACCOUNT_NAME is mapped to ACCOUNT_NAME.
 * Exceptions raised in those handlers are passed to the main exception manager and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.ShareUI.Hotel
{
    public class FrmDm_Account_Push_EditList : FrmDataEditList
    {
		#region Local Variables
        /// <summary>
        /// Designer container, created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;
		#endregion
        /// <summary>
        /// Parameterless constructor for designer use; it builds only the form shell and creates no
        /// data object or grid columns.
        /// </summary>
        public FrmDm_Account_Push_EditList()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region "Contructor"
        /// <summary>
        /// Runtime constructor; after designer setup it turns the footer off, then configures the
        /// grid and loads the saved layout, in that order.
        /// </summary>
        public FrmDm_Account_Push_EditList(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

		#endregion
		
		#region Overrides

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The key column is the only lookup column and the only one passed true; name and
            // comments are plain text columns passed false.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ACCOUNT_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ACCOUNT_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);

            grid.BindData();
        }

        public override void LoadData()
        {
            // Only creates the data object; which rows it holds is decided inside Dm_Account_Push.
            DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Account_Push(this.GARRERIAMain);
        }


        public override Type GetFrmDicEditDetail(string tablename)
		{
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override Type GetFrmDicList(string tablename)
		{
            return Common.GetTypeDic.GetTypeList(tablename);
		}

        /// <summary>
        /// Commits a typed value into the grid row before validation completes and, for ACCOUNT_ID,
        /// runs the account lookup on it.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                bool cancheckgridedit = false;
                try
                {
                    // Tag is expected to hold a bool; if the editor is null or Tag holds anything
                    // else, the cast throws, the exception is swallowed and the flag stays false.
                    cancheckgridedit = (bool)edit.Tag;
                }
                catch (Exception) { }
                // Only plain text editors whose Tag is true are handled; lookup editors and
                // editors without the flag are left to the grid's default validation.
                if (!( gridview.ActiveEditor is LookUpEdit)
                    && gridview.ActiveEditor is TextEdit
                   && edit != null && edit.Tag != null
                   && cancheckgridedit)
                {
                    // A focused column and a non-negative row handle are both required, because
                    // only then does the pair name a data row that SetValue can write to.
                    if (gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                    {
                        GridColumn gridcol1 = gridview.FocusedColumn;
                        int nrow = gridview.FocusedRowHandle;
                        this.Grid.SetValue(nrow, gridcol1.FieldName, e.Value);
                        // The value is written, the binding's current edit ended and the data
                        // object's edit closed before the lookup runs, so the row already holds
                        // the typed text when ProcessGridColumn is called.
                        this.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                        this.DataObject.EndEdit();
                        if (gridcol1.FieldName.ToUpper() == "ACCOUNT_ID")
                        {
                            this.ProcessGridColumn(this.Grid, edit, "DM_ACCOUNT", "1=1", nrow, gridcol1, new string[] { "ACCOUNT_NAME" }, new string[] { "ACCOUNT_NAME" });
                            // The editor's value after the lookup replaces the value under
                            // validation, so the cell keeps whatever the lookup left in the
                            // editor.
                            e.Value = edit.EditValue;
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Text box lookup for grid cells; only ACCOUNT_ID starts a lookup, and every other column
        /// is ignored.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {

        try
        {
            if (ncol.FieldName.ToUpper() == "ACCOUNT_ID")
            {
                // Uses the same DM_ACCOUNT source, "1=1" condition and ACCOUNT_NAME mapping as the
                // validation path, so both paths fill the same column.
                this.ProcessLookupColumn(this.Grid, textbox, "DM_ACCOUNT", "1=1", nrow, ncol, new string[] { "ACCOUNT_NAME" }, new string[] { "ACCOUNT_NAME" });
            }

                
        }
        catch (GARRERIAException ex)
        {
            this.GARRERIAMain.ExceptionManager.ProcessException(ex);
        }
        catch (Exception ex)
        {
            this.GARRERIAMain.ExceptionManager.ProcessException(ex);
        }
        }

        /// <summary>
        /// The footer text is always set to an empty string, whatever column or cell is current.
        /// </summary>
        public override void SetTextFooter()
        {
            string colname = grid.CurrentColumnName.ToUpper();
            string val = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(String.Empty);
        }

		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDm_Account_Push_EditList";
            this.Name = "FrmDm_Account_Push_EditList";
        }
    }
}
