/*
 * Shows and edits the due-date rows of one contract in a grid with date, currency and
 * original-amount columns, backed by a Contract_Due data object. The constructor builds the grid,
 * hands the contract type, number and currency to the data object, then loads its rows. Edits made
 * in a grid text editor are written back through GridValidatingCell, which puts the value into the
 * focused cell and then calls EndEdit on the data object. Lookup and detail form types come from
 * GetTypeDicAcc. Exceptions raised while editing go to the main form's ExceptionManager and are
 * not rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.AccUI.Systems;

namespace GARRERIA.AccUI.Contracts
{
	/// <summary>
	/// Summary description for FrmContract_Due_EditList.
	/// </summary>
	public class FrmContract_Due_EditList : FrmDataEditList
	{
		private System.ComponentModel.Container components = null;
        #region Constructors and Destructor
        /// <summary>
        /// appel tu frm hop dong
        /// </summary>
		public FrmContract_Due_EditList( GARRERIAMain ftsmain, string contracttype, string contractno, string currencyid)
			: base(ftsmain)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Turns off the grid's group panel before the grid is configured.
			this.ShowGroupPanel = false;
                       
			ConfigGrid();
            LoadLayout();
			
			((Contract_Due)DataObject).Set(contracttype, contractno,currencyid);
			// Called after Set, so the data object already holds the contract type, number and
			// currency it was given.
			DataObject.LoadData();					
		}
        #endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.groupGrid.DockPadding.Bottom = 8;
            this.groupGrid.DockPadding.Left = 5;
            this.groupGrid.DockPadding.Right = 8;
            this.groupGrid.DockPadding.Top = 5;
            this.groupGrid.Name = "groupGrid";
            this.groupGrid.Size = new System.Drawing.Size(456, 250);
            this.grid.EmbeddedNavigator.Name = "";
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(443, 237);
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(456, 350);
            this.Name = "FrmContract_Due_EditList";
            this.Text = "FrmContract_Due_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();


		}
		#endregion
        #region Methods
        public override void BindGrid()
        {
                      
            int decimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            // Each setting is unboxed straight to int, so the cast throws if the stored value is
            // not a boxed int; only the amount precision is applied to a column below.
            int decimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
		    
            // The grid takes the data object's DataSet and table, so cell edits change the same
            // rows the data object holds.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetDateColumn(DataObject.GetFieldInfo("DUE_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENCY_ID"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), decimalAmountOrig);
            // Called after every column is set up, so the bound data uses those column settings.
            grid.BindData();
        }

        public override void LoadData()
        {
            // This is the object the constructor and the editing code cast to Contract_Due; any
            // other type would make those casts throw.
            DataObject = new Contract_Due(GARRERIAMain, true);
        }

        /// <summary>
        /// Maps a table name to the list form type used for lookups.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            string fieldName = this.grid.CurrentColumnName.ToUpper();
            string val = this.grid.CurrentCellValue.ToString();            

            // The footer is cleared for every column and cell, whatever the current column or
            // value is.
            this.grid.SetTextFooter(string.Empty);
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // lay bien tam thoi control de truy xuat
                DevExpress.XtraEditors.BaseEdit control = null;
                control = gridview.ActiveEditor;
                // kiem tra xem la luoi hay la group box
                bool isGridEditor = false;
                try
                {
                    // Throws when there is no editor, when Tag is null or when Tag is not a bool;
                    // the exception is swallowed and isGridEditor stays false.
                    isGridEditor = (bool)control.Tag;
                }
                catch (System.Exception)
                {
                }
                // Accepts only plain text editors inside the grid: lookup editors are left out,
                // the editor must be tagged true, and there must be a focused column and a row
                // handle of zero or more, which leaves out the negative handles DevExpress uses
                // for group and new-item rows.
                if (!(gridview.ActiveEditor is LookUpEdit)
                        && gridview.ActiveEditor is TextEdit
                        && control != null && control.Tag != null
                        && isGridEditor                        
                        && gridview.FocusedColumn != null 
                        && gridview.FocusedRowHandle >= 0)
                {
                    // vi tu phat sinh cac cot, nen phai nam chac dong nao dang su dung
                    GridColumn col = gridview.FocusedColumn;
                    // The focused row is read again at this point because the grid's columns are
                    // built at run time.
                    int pos = gridview.FocusedRowHandle;

                    //set lai gia trị cho cot
                    this.grid.SetValue(pos, col.FieldName, e.Value);

                    //dua cac thay doi vao du an
                    ((Contract_Due)DataObject).EndEdit();                   
                    string fieldName = col.FieldName.ToUpper();                                        
                }
            }
            catch (GARRERIAException ftsexception)
            {
                // Handled in place so that a failed edit does not escape the grid event.
                this.GARRERIAMain.ExceptionManager.ProcessException(ftsexception);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }                               
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                string fieldName = ncol.FieldName.ToUpper();
                
            }
            catch (GARRERIAException ftsexception)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ftsexception);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }                     
        }		

        /// <summary>
        /// Hides the close, help, Excel export, filter, save-and-close and save-and-new toolbar
        /// buttons, then lets the base class apply the layout.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            this.ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.HelpVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ExportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            base.LoadLayout(ftsmain);
        }
        #endregion                      
    }
}
