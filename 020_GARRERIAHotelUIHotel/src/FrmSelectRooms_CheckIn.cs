/*
 * Lets the user pick which rooms of one booking to check in, then checks in the folios of those
 * rooms. The constructor loads two tables: folios of the booking still in booking status, and an
 * empty table with the same columns. It binds each table to a grid. Add and remove buttons, plus
 * the grids' ChooseRow events, copy rows between the two in-memory tables. OK either only flags
 * that every room was picked, or validates and checks in each picked room one by one. Callers read
 * Ok and CheckIn after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.Base.Controls;

namespace GARRERIA.HotelUI.Hotel
{
	public class FrmSelectRooms_CheckIn : FrmBaseForm
	{
		/// <summary>
		/// Rooms not yet picked; rows are moved back here by RemoveSelectedItems.
		/// </summary>
		private System.Data.DataTable mScrtable;
		/// <summary>
		/// Rooms picked for check-in; the OK handler reads this table.
		/// </summary>
		private System.Data.DataTable mDestable;
		private object mPr_Key_Booking;
		/// <summary>
		/// Set true only by OK when every room was picked; Close clears it.
		/// </summary>
		private bool mOk;
		/// <summary>
		/// Becomes true once any single folio is checked in, even if others fail.
		/// </summary>
		private bool mCheckIn;


		private System.ComponentModel.IContainer components;
		private GARRERIADataGrid gridDestination;
		private GARRERIADataGrid gridSource;
		private DevExpress.XtraEditors.SimpleButton cmdRemoveAll;
		private DevExpress.XtraEditors.SimpleButton cmdRemove;
		private DevExpress.XtraEditors.SimpleButton cmdAddAll;
		private DevExpress.XtraEditors.SimpleButton cmdAdd;
		private DevExpress.XtraEditors.SimpleButton cmdClose;
		private DevExpress.XtraEditors.SimpleButton cmdOK;

		public FrmSelectRooms_CheckIn()
		{
			InitializeComponent();
		}

        public FrmSelectRooms_CheckIn(GARRERIAMain garreriaMain, object prkeybooking)
			: base(garreriaMain, true)
		{
			mPr_Key_Booking = prkeybooking;
			InitializeComponent();
			// Order matters: BindGrid needs the loaded tables, and ConfigGrid needs the ROOM_ID
			// columns that BindGrid creates.
			LoadData();
			BindGrid();
			ConfigGrid();
			LoadLayout(GARRERIAMain);
		}
		
		private void ConfigGrid()
		{

			// Renumbers visible positions in collection order, so the grids show every column, in
			// that order.
			int i = 0;
			foreach (DevExpress.XtraGrid.Columns.GridColumn c in gridSource.ViewGrid.Columns)
			{
				c.VisibleIndex = i; i++;
			}
			i = 0;
			foreach (DevExpress.XtraGrid.Columns.GridColumn c in gridDestination.ViewGrid.Columns)
			{
				c.VisibleIndex = i; i++;
			}
			
			gridSource.ViewGrid.OptionsBehavior.Editable = false;
			gridSource.ViewGrid.OptionsView.ShowAutoFilterRow = true;
			gridSource.ViewGrid.OptionsView.ShowGroupPanel = false;
			gridSource.ViewGrid.OptionsView.ShowIndicator = false;
			gridSource.ViewGrid.OptionsView.ShowFooter = false;
			gridSource.ViewGrid.Columns["ROOM_ID"].Width = 230;

            gridDestination.ViewGrid.OptionsBehavior.Editable = false;
			gridDestination.ViewGrid.OptionsView.ShowAutoFilterRow = true;
			gridDestination.ViewGrid.OptionsView.ShowGroupPanel = false;
			gridDestination.ViewGrid.OptionsView.ShowIndicator = false;
			gridDestination.ViewGrid.OptionsView.ShowFooter = false;
			gridDestination.ViewGrid.Columns["ROOM_ID"].Width = 230;

		}

		private void BindGrid()
		{
			gridSource.CreateGrid(mScrtable);
			// Each grid looks up its own field-info key, so the two grids can be captioned
			// separately.
			gridSource.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("SELECTROOMCHECKINS", "ROOM_ID", DbType.String, true), true);
			gridSource.BindDataTable();

			gridDestination.CreateGrid(mDestable);
			gridDestination.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("SELECTROOMCHECKIND", "ROOM_ID", DbType.String, true), true);
			gridDestination.BindDataTable();
		}

		private void LoadData()
		{
            // The booking key is passed as a parameter; only the status value is put straight into
            // the text. The query keeps folios whose booking detail belongs to this booking.
            String sqlCommand = "select PR_KEY, ROOM_ID from HT_FOLIO where STATUS = '" + GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioStatus.BOOKING + "' and PR_KEY_BOOKING_DETAIL in (select PR_KEY from HT_BOOKING_DETAIL where FR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_BOOKING") + ")";
			System.Data.Common.DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY_BOOKING", DbType.Guid, mPr_Key_Booking);
			mScrtable = GARRERIAMain.DbMain.LoadDataTable(command, "HT_FOLIO_SOURCE");

			// The condition 1=0 returns no rows but the same PR_KEY and ROOM_ID schema, so
			// two-value arrays can be added to either table.
			sqlCommand = "select PR_KEY, ROOM_ID from HT_FOLIO where 1=0";
			command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			mDestable = GARRERIAMain.DbMain.LoadDataTable(command, "HT_FOLIO_DESTINATION");
		}

		private void cmdAdd_Click(object sender, EventArgs e)
		{
			try
			{
				AddSelectedItems(false);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void cmdAddAll_Click(object sender, EventArgs e)
		{
			try
			{
				AddSelectedItems(true);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void cmdRemove_Click(object sender, EventArgs e)
		{
			try
			{
				RemoveSelectedItems(false);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void cmdRemoveAll_Click(object sender, EventArgs e)
		{
			try
			{
				RemoveSelectedItems(true);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void AddSelectedItems(bool All)
		{
			if (!All)
			{
				// A negative handle means no data row is focused, so nothing moves.
				if (gridSource.ViewGrid.FocusedRowHandle < 0)
					return;
                DataRow row = gridSource.ViewGrid.GetDataRow(gridSource.ViewGrid.FocusedRowHandle);
				// Values are copied into a new row because a DataRow belongs to one table. The
				// source row is then removed. For example, moving room 101 leaves it only in the
				// destination.
				mDestable.Rows.Add(new object[] { row["PR_KEY"], row["ROOM_ID"]});
				mScrtable.Rows.Remove(row);
			}
			else
			{
				// Rows are copied inside the loop and the source is cleared after it, since
				// removing rows during foreach would break the enumeration.
				foreach (DataRow row in mScrtable.Rows)
				{
					mDestable.Rows.Add(new object[] { row["PR_KEY"], row["ROOM_ID"] });
				}
				mScrtable.Rows.Clear();
			}
		}

		private void RemoveSelectedItems(bool All)
		{
			if (!All)
			{
				if (gridDestination.ViewGrid.FocusedRowHandle < 0)
					return;
				DataRow row = gridDestination.ViewGrid.GetDataRow(gridDestination.ViewGrid.FocusedRowHandle);
				mScrtable.Rows.Add(new object[] { row["PR_KEY"], row["ROOM_ID"] });
				mDestable.Rows.Remove(row);
			}
			else
			{
				foreach (DataRow row in mDestable.Rows)
				{
					mScrtable.Rows.Add(new object[] { row["PR_KEY"], row["ROOM_ID"] });
				}
				mDestable.Rows.Clear();
			}
		}

		private void cmdClose_Click(object sender, EventArgs e)
		{
			mOk = false;
			this.Close();
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			// When every room was picked, only mOk is set and no folio is checked in here. Any
			// other mix, including an empty pick, goes room by room.
			if (mScrtable.Rows.Count == 0 && mDestable.Rows.Count != 0)
			{
				mOk = true;
			}
			else
			{
				mOk = false;
				// Each room is tried on its own. A thrown check is reported through
				// ProcessException, and the loop then moves on to the next room.
				for (int i = 0; i < mDestable.Rows.Count; i++)
				{
					DataRow row = mDestable.Rows[i];

					try
					{
						// Checks run in order: out of order today, then housekeeping status (dirty
						// or inspected), then current occupancy. Only a room that passes all three
						// reaches CheckInFolio.
						if (Ht_Room_Out_Of_Order.GetOutOfOrder(GARRERIAMain, (string)row["ROOM_ID"], DateTime.Today))
							throw new GARRERIAException("{0}ROOM_OUT_OF_ORDER", new object[] { row["ROOM_ID"] });
						switch (Ht_Room_Status.GetRoomStatus(GARRERIAMain, (string)row["ROOM_ID"]))
						{
							case GARRERIA.Base.Dar.Object.RoomStatus.Dirty:
								throw new GARRERIAException("{0}ROOM_DIRTY", new object[] { row["ROOM_ID"] });
							case GARRERIA.Base.Dar.Object.RoomStatus.Inspec:
								throw new GARRERIAException("{0}ROOM_INSPECTED", new object[] { row["ROOM_ID"] });
							default:
								break;
						}
						switch (Ht_Folio.GetCurrentRoomInfo((string)row["ROOM_ID"], GARRERIAMain).Status)
						{
							case GARRERIA.Base.Dar.Object.RoomStatus.Contact:
							case GARRERIA.Base.Dar.Object.RoomStatus.CrnOccup:
								throw new GARRERIAException("{0}ROOM_OCCUPIED", new object[] { row["ROOM_ID"] });
						}

	                    Ht_Folio.CheckInFolio(GARRERIAMain, row["PR_KEY"]);

						mCheckIn = true;
					}
					catch (Exception ex)
					{
						GARRERIAMain.ExceptionManager.ProcessException(ex);
					}
				}
			}


			// The form closes whatever the outcome, even if some or all rooms failed.
			this.Close();
		}

        /// <summary>
        /// Choosing a row in the source grid acts the same as the Add button.
        /// </summary>
        private void gridSource_ChooseRow(object sender, GARRERIA.Base.Controls.SelectRowEventArgs e)
		{
			try
			{
				AddSelectedItems(false);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

        /// <summary>
        /// Choosing a row in the destination grid acts the same as the Remove button.
        /// </summary>
        private void gridDestination_ChooseRow(object sender, GARRERIA.Base.Controls.SelectRowEventArgs e)
		{
			try
			{
				RemoveSelectedItems(false);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public bool Ok
		{
			get
			{
				return mOk;
			}
		}

		/// <summary>
		/// True if at least one folio was checked in during OK.
		/// </summary>
		public bool CheckIn
		{
			get
			{
				return mCheckIn;
			}
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectRooms_CheckIn));
			this.gridDestination = new GARRERIADataGrid();
			this.gridSource = new GARRERIADataGrid();
			this.cmdRemoveAll = new DevExpress.XtraEditors.SimpleButton();
			this.cmdRemove = new DevExpress.XtraEditors.SimpleButton();
			this.cmdAddAll = new DevExpress.XtraEditors.SimpleButton();
			this.cmdAdd = new DevExpress.XtraEditors.SimpleButton();

			this.cmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDestination)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSource)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBox.Appearance.BackColor")));
			this.groupBox.Appearance.Options.UseBackColor = true;
			this.groupBox.Controls.Add(this.cmdClose);
			this.groupBox.Controls.Add(this.cmdOK);
			this.groupBox.Controls.Add(this.cmdRemoveAll);
			this.groupBox.Controls.Add(this.cmdRemove);
			this.groupBox.Controls.Add(this.cmdAddAll);
			this.groupBox.Controls.Add(this.cmdAdd);
			this.groupBox.Controls.Add(this.gridDestination);
			this.groupBox.Controls.Add(this.gridSource);
			resources.ApplyResources(this.groupBox, "groupBox");
			this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
			// 
			// gridDestination
			// 
			resources.ApplyResources(this.gridDestination, "gridDestination");
			this.gridDestination.Name = "gridDestination";
			this.gridDestination.ChooseRow += new SelectRowEventHandler(this.gridDestination_ChooseRow);
			// 
			// gridSource
			// 
			resources.ApplyResources(this.gridSource, "gridSource");
			this.gridSource.Name = "gridSource";
			this.gridSource.ChooseRow += new SelectRowEventHandler(this.gridSource_ChooseRow);
			// 
			// cmdRemoveAll
			// 
			this.cmdRemoveAll.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cmdRemoveAll.Appearance.BackColor")));
			this.cmdRemoveAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdRemoveAll.Appearance.Font")));
			this.cmdRemoveAll.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmdRemoveAll.Appearance.ForeColor")));
			this.cmdRemoveAll.Appearance.Options.UseBackColor = true;
			this.cmdRemoveAll.Appearance.Options.UseFont = true;
			this.cmdRemoveAll.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.cmdRemoveAll, "cmdRemoveAll");
			this.cmdRemoveAll.Name = "cmdRemoveAll";
			this.cmdRemoveAll.Click += new System.EventHandler(this.cmdRemoveAll_Click);
			// 
			// cmdRemove
			// 
			this.cmdRemove.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cmdRemove.Appearance.BackColor")));
			this.cmdRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdRemove.Appearance.Font")));
			this.cmdRemove.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmdRemove.Appearance.ForeColor")));
			this.cmdRemove.Appearance.Options.UseBackColor = true;
			this.cmdRemove.Appearance.Options.UseFont = true;
			this.cmdRemove.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.cmdRemove, "cmdRemove");
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
			// 
			// cmdAddAll
			// 
			this.cmdAddAll.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cmdAddAll.Appearance.BackColor")));
			this.cmdAddAll.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdAddAll.Appearance.Font")));
			this.cmdAddAll.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmdAddAll.Appearance.ForeColor")));
			this.cmdAddAll.Appearance.Options.UseBackColor = true;
			this.cmdAddAll.Appearance.Options.UseFont = true;
			this.cmdAddAll.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.cmdAddAll, "cmdAddAll");
			this.cmdAddAll.Name = "cmdAddAll";
			this.cmdAddAll.Click += new System.EventHandler(this.cmdAddAll_Click);
			// 
			// cmdAdd
			// 
			this.cmdAdd.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cmdAdd.Appearance.BackColor")));
			this.cmdAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdAdd.Appearance.Font")));
			this.cmdAdd.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmdAdd.Appearance.ForeColor")));
			this.cmdAdd.Appearance.Options.UseBackColor = true;
			this.cmdAdd.Appearance.Options.UseFont = true;
			this.cmdAdd.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.cmdAdd, "cmdAdd");
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cmdClose.Appearance.BackColor")));
			this.cmdClose.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdClose.Appearance.Font")));
			this.cmdClose.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmdClose.Appearance.ForeColor")));
			this.cmdClose.Appearance.Options.UseBackColor = true;
			this.cmdClose.Appearance.Options.UseFont = true;
			this.cmdClose.Appearance.Options.UseForeColor = true;
			this.cmdClose.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.cmdClose, "cmdClose");
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cmdOK.Appearance.BackColor")));
			this.cmdOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmdOK.Appearance.Font")));
			this.cmdOK.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmdOK.Appearance.ForeColor")));
			this.cmdOK.Appearance.Options.UseBackColor = true;
			this.cmdOK.Appearance.Options.UseFont = true;
			this.cmdOK.Appearance.Options.UseForeColor = true;
			resources.ApplyResources(this.cmdOK, "cmdOK");
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// FrmSelectRooms_CheckIn
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSelectRooms_CheckIn";
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridDestination)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
