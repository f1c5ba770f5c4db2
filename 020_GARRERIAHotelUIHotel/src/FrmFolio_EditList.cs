/*
 * Shows and edits the folios for one in-house date and room class in a grid, with OK and Cancel
 * buttons. The main constructor stores the date and room class, creates a filtered Ht_Folio data
 * object, defines the grid columns from it, then configures the grid and applies the saved layout.
 * Saved column settings control captions, widths and filters, but only ROOM_CLASS_ID can ever be
 * editable, and changing it clears the row's ROOM_ID. OK saves and sets Ok; Cancel makes
 * CheckChanged discard edits without asking. Callers read Ok to learn whether data was saved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HotelBusiness.Hotel;
using DevExpress.XtraBars;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Hotel;


namespace GARRERIA.HotelUI.Hotel
{
	public partial class FrmFolio_EditList : FrmDataEditList
	{
		#region "Biến toan cuc"
		
		/// <summary>
		/// Set true by OK, or by answering Yes in CheckChanged; cleared by Cancel and exposed
		/// through Ok.
		/// </summary>
		private bool mOk;	//Tinh trang xac nhan ok
		/// <summary>
		/// Set only by the Cancel button, so that CheckChanged restores the record instead of
		/// prompting.
		/// </summary>
		private bool mCancel;
		/// <summary>
		/// Filter values read by LoadDataNew; the parameterless constructor leaves these defaults
		/// and loads no data.
		/// </summary>
		private DateTime mIn_House_Date = DateTime.Today;
		private string mRoom_Class_Id = string.Empty;
	
		#endregion
		
		#region "Khoi tao"
		/// <summary>
		/// Phuong thưc khoi tao
		/// </summary>
		public FrmFolio_EditList()
		{
			// Builds the controls only; no DataObject is created on this path.
			InitializeComponent();		
		}

        public FrmFolio_EditList(GARRERIAMain ftsmain, DateTime in_house_date, string room_class_id)
            : base(ftsmain, true)
        {
            // Both fields must be set before LoadDataNew, which passes them to Ht_Folio.
            mIn_House_Date = in_house_date;
            mRoom_Class_Id = room_class_id;

            InitializeComponent();
            ShowTextFooter = false;
            // Order matters: BindGridNew reads DataObject created here, and ConfigGrid and
            // LoadLayout run after the columns exist.
            LoadDataNew();
            BindGridNew();
            ConfigGrid();
            LoadLayout();

            this.ToolBar.CloseVisible = BarItemVisibility.Always;
            this.ToolBar.ComboboxVisible = BarItemVisibility.Always;
            this.ToolBar.CopyVisible = BarItemVisibility.Always;
            this.ToolBar.DeleteVisible = BarItemVisibility.Always;
            this.ToolBar.EditVisible = BarItemVisibility.Always;
            this.ToolBar.ExportExcelVisible = BarItemVisibility.Always;
            this.ToolBar.FilterVisible = BarItemVisibility.Always;
            this.ToolBar.GoItemVisible = BarItemVisibility.Always;
            this.ToolBar.HelpVisible = BarItemVisibility.Always;
            this.ToolBar.NewVisible = BarItemVisibility.Always;
            this.ToolBar.NextVisible = BarItemVisibility.Always;
            this.ToolBar.PrintVisible = BarItemVisibility.Always;
            this.ToolBar.RefreshVisible = BarItemVisibility.Always;
            this.ToolBar.SaveCloseVisible = BarItemVisibility.Always;
            this.ToolBar.SaveNewVisible = BarItemVisibility.Always;
            this.ToolBar.SaveVisible = BarItemVisibility.Always;
            this.ToolBar.UndoVisible = BarItemVisibility.Always;

            this.groupBox.Visible = true;
        }
		#endregion

		#region "Bind Data"

        private void BindGridNew()
        {
            // Each combo column maps a stored id to a name in a lookup table of the same DataSet,
            // e.g. ROOM_CLASS_ID is shown through ROOM_CLASS_NAME from DM_ROOM_CLASS.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("BOOKING_TYPE"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("ARRIVE_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("DEPART_DATE"));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MARKET_ID"), DataObject.DataSet.Tables["DM_MARKET"], "MARKET_NAME", "MARKET_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SEASON_ID"), DataObject.DataSet.Tables["DM_SEASON"], "SEASON_NAME", "SEASON_ID", ComboComType.NameOnly, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("FIRST_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LAST_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("COUNTRY_ID"), DataObject.DataSet.Tables["DM_COUNTRY"], "COUNTRY_NAME", "COUNTRY_ID", ComboComType.NameOnly, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FAX"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_CLASS_ID"), DataObject.DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.NameOnly, false);

            grid.BindData();
        }

		/// <summary>
		/// Left empty; the grid is built once by BindGridNew from the constructor.
		/// </summary>
		public override void BindGrid()
		{	
		}

        protected override void LayoutGrid()
        {
            // Uses each column's AbsoluteIndex as the default position; the next loop then
            // overwrites VisibleIndex from the loaded column info.
            foreach (GridColumn c in grid.ViewGrid.Columns)
            {
                c.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, "GRID", c.FieldName, c.AbsoluteIndex);
            }

            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", col.FieldName);
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                // Saved settings cannot unlock other columns: every column except ROOM_CLASS_ID is
                // read-only, and ROOM_CLASS_ID follows info.Enabled.
                if (col.FieldName != "ROOM_CLASS_ID")
                    col.OptionsColumn.AllowEdit = false;
                else
                    col.OptionsColumn.AllowEdit = info.Enabled;
                col.OptionsFilter.AllowFilter = info.Filtered;
                col.Caption = info.DisplayName;
                col.Fixed = info.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                //Tao Sum ben Footer cua Grid
                if (info.IsSum)
                {
                    grid.SetSummary(col, info.SumType);
                }

                //Kiem tra ky tu Require
                IRequire require = col as IRequire;
                // Only columns implementing IRequire take the required flag; required ones get the
                // Info background colour.
                if (require != null)
                {
                    require.Require = info.Require;
                    if (require.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao interfaces switch the grid to a font with the needed glyphs.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("Arial Unicode MS");
            }

            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("Saysettha OT");
            }
        }

        private void LoadDataNew()
        {
            DataObject = new Ht_Folio(GARRERIAMain, mIn_House_Date, mRoom_Class_Id, HotelEnum.FolioUseIn.Normal);
        }

        public override void LoadData()
        {
            // Builds Ht_Folio without mIn_House_Date or mRoom_Class_Id, so any reload through this
            // override is not filtered by them.
            DataObject = new Ht_Folio(GARRERIAMain, true, HotelEnum.FolioUseIn.Normal);
        }
		#endregion
		#region "Cap nhat du lieu"
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				// If saving throws, mOk keeps its old value and the form stays open; the error
				// goes to ExceptionManager.
				DataObject.UpdateData();
				mOk = true;
				Close();
			}
			catch(Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closing after this lets CheckChanged see mCancel and discard pending edits silently.
			mOk = false;
			mCancel = true;
			Close();
		}
		protected override ChangedStatus CheckChanged()
		{
			// Commits any cell still being edited, so HasChanged counts it.
			EndEdit();
			if (mCancel)
			{
				RestoreRecord();
				return ChangedStatus.Unchanged;
			}
			// With changes, Yes saves through UpdateRecord and sets mOk, Cancel returns Cancel,
			// and No restores the record; with no changes, Refresh is returned.
			if (DataObject.HasChanged())
			{
				DialogResult dg = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.MsgManager.Localize("MSG_UPDATE_CHANGE"));

				if (dg == DialogResult.Yes)
				{
					UpdateRecord();
					mOk = true;
					return ChangedStatus.Updated;
				}
				else if (dg == DialogResult.Cancel)
				{
					return ChangedStatus.Cancel;
				}
				else
				{
					RestoreRecord();
					return ChangedStatus.Unchanged;
				}
			}
			else
			{
				return ChangedStatus.Refresh;
			}
		}
		#endregion
		#region "Thuoc tinh"
		/// <summary>
		/// Xac nhan cap nhat
		/// </summary>
		public bool Ok
		{
			get { return mOk; }
		}
		#endregion

        public override void GridComboChanged(int nrow, GridColumn ncol, object row)
        {
            try
            {
                // The field name is compared in upper case, so a column named in any case matches.
                if (ncol.FieldName.ToUpper() == "ROOM_CLASS_ID")
                {
                    // GetDataRow can yield null for a handle with no data row, hence the check
                    // before clearing ROOM_ID.
                    DataRow dr = grid.ViewGrid.GetDataRow(nrow);
                    if (dr != null)
                    {
                        dr["ROOM_ID"] = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
