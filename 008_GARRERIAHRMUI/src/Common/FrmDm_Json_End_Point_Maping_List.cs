using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.Common
{
	/// <summary>
	/// List screen for endpoint-parameter to JSON-path mappings; editing happens in a separate
	/// modal editor form.
	/// </summary>
	public class FrmDm_Json_End_Point_Maping_List : FrmDataList
	{
		/// <summary>
		/// Đại diện đối tượng Dm_Json_End_Point_Maping
		/// </summary>
		private Dm_Json_End_Point_Maping _dmJsonEndPointMaping;
		private System.ComponentModel.IContainer components = (System.ComponentModel.IContainer)null;

		/// <summary>
		/// Hàm khởi tạo danh sách Dm_Json_End_Point_Maping
		/// </summary>
		/// <param name="ftsmain">Đối tượng menu chạy form</param>
		public FrmDm_Json_End_Point_Maping_List(GARRERIAMain ftsmain)
			: base(ftsmain, "Dm_Json_End_Point_Maping")
		{
			InitializeComponent();
			// BindGrid reads DataObject, so the grid binding depends on the base constructor
			// having prepared the data object before this point.
			BindGrid();
			ConfigGrid();
			this.LoadLayout();
			this.LoadData();
		}

		/// <summary>
		/// Hàm khởi tạo danh sách Dm_Json_End_Point_Maping, cho phép focus dòng dữ liệu theo điều kiện nào đó trong Grid
		/// </summary>
		/// <param name="ftsmain">Đối tượng menu chạy form</param>
		/// <param name="ds">Dataset chứa dữ liệu</param>
		/// <param name="tablename">Tên bảng trên Dataset</param>
		/// <param name="condition">Tên trường trên Dataset</param>
		/// <param name="val">Giá trị để tìm</param>
		/// <param name="allowempty">Cho phép tìm kiếm hay không?</param>
		public FrmDm_Json_End_Point_Maping_List(
			GARRERIAMain ftsmain,
			System.Data.DataSet ds,
			String tablename,
			String condition,
			String val,
			Boolean allowempty)
			: base(ftsmain, ds, "Dm_Json_End_Point_Maping", condition, val, allowempty)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			// Only the dataset-driven constructor configures actions and does not call LoadData,
			// leaving the focus search to run against the caller's data.
			this.ConfigAction();
			this.LoadLayout();
		}

		/// <summary>
		/// Thiết lập Layout cho form (Load theo Menu)
		/// </summary>
		/// <param name="ftsmain">Đối tượng form chạy từ Menu</param>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Applied after the base layout so it overrides whatever visibility the base set for
			// the edit-list button.
			toolbar.EditListVisible = (BarItemVisibility)IntConstants.Get(404928);
		}

		/// <summary>
		/// Lấy dữ liệu xuống
		/// </summary>
		public override void LoadData()
		{
			// In Edit mode the data object is rebuilt over the dataset and table handed in by the
			// caller, so the grid works on that shared data rather than loading its own.
			if (Mode == FormMode.Edit)
			{
				DataObject = new Dm_Json_End_Point_Maping(GARRERIAMain, this.DataSet, this.TableName);
				return;
			}

			// First call creates the data object and caches the typed reference; later calls only
			// reload it, so _dmJsonEndPointMaping must be set before any reload path runs.
			if (DataObject == null)
			{
				DataObject = new Dm_Json_End_Point_Maping(GARRERIAMain, IntConstants.Get(404936) != 0);
				_dmJsonEndPointMaping = (Dm_Json_End_Point_Maping)DataObject;
				return;
			}

			_dmJsonEndPointMaping.LoadData();
		}

	   /// <summary>
	   /// Gọi Form cập nhật cho Dm_Json_End_Point_Maping
	   /// </summary>
	   /// <param name="flgnew">Nếu flgnew=true thì thêm mới, ngược lại cập nhật</param>
		public override void ShowFormEditor(bool flgnew)
		{
			if (flgnew) //Thêm mới
			{
				// The permission check runs before the editor is built, so a refused add or edit
				// never opens a form.
				CheckSecurityBussiess(DataAction.AddAction);

				if (ShowTreeList)
				{
					if (this.treeList.FocusedNode !=
						null) //Nếu chọn một Node nào đó trên cây thì thêm nơi node đó
					{
						// Every branch here opens the same editor with the same holder value; the
						// id read from the focused tree node is not passed on.
						if (RelTreeListIdField != string.Empty)
						{
							object idvalue = ((DataRowView)this.treeList.GetDataRecordByNode(this.treeList.FocusedNode))[
								RelTreeListIdField];
							Form frm = new FrmDm_Json_End_Point_Maping_EditList(GARRERIAMain, ObjectHolder.Value);
							frm.ShowDialog(this);
						}
						else
						{
							Form frm = new FrmDm_Json_End_Point_Maping_EditList(GARRERIAMain, ObjectHolder.Value);
							frm.ShowDialog(this);
						}
					}
					else
					{
						Form frm = new FrmDm_Json_End_Point_Maping_EditList(GARRERIAMain, ObjectHolder.Value);
						frm.ShowDialog(this);
					}
				}
				else
				{
					Form frm = new FrmDm_Json_End_Point_Maping_EditList(GARRERIAMain, ObjectHolder.Value);
					frm.ShowDialog(this);
				}
			}
			else if (this.grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(404940)) //Cập nhật mã
			{
				CheckSecurityBussiess(DataAction.EditAction);

				// Banded and plain views expose the focused row through different types, so the id
				// is read from whichever view is the main view.
				if ((this.grid.MainView as BandedGridView) != null)
				{
					Form frm = new FrmDm_Json_End_Point_Maping_EditList(GARRERIAMain,
						((BandedGridView)this.grid.MainView).GetDataRow(((BandedGridView)this.grid.MainView).FocusedRowHandle)[DataObject.IdField]);
					frm.ShowDialog(this);
				}
				else
				{
					Form frm = new FrmDm_Json_End_Point_Maping_EditList(GARRERIAMain,
						this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)[DataObject.IdField]);
					frm.ShowDialog(this);
				}
			}
			
			// Runs after every editor closes, including when no row was focused, so the grid
			// always reflects saves made in the editor.
			LoadData();
		}

		/// <summary>
		/// Hàm thiết lập thông tin Grid
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("IDField"), IntConstants.Get(404944) != 0, IntConstants.Get(404948) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("ApiEndpointCode"), IntConstants.Get(404952) != 0, IntConstants.Get(404956) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("ApiParameterCode"), IntConstants.Get(404960) != 0, IntConstants.Get(404964) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("JsonPath"), IntConstants.Get(404968) != 0, IntConstants.Get(404972) != 0);
			grid.SetCheckColumn(DataObject.GetFieldInfo("IsActive"));
			grid.SetTextColumn(DataObject.GetFieldInfo("CreatedBy"), IntConstants.Get(404976) != 0, IntConstants.Get(404980) != 0);
			grid.SetTextColumn(DataObject.GetFieldInfo("LastModifiedBy"), IntConstants.Get(404984) != 0, IntConstants.Get(404988) != 0);
			grid.SetDateColumn(DataObject.GetFieldInfo("Created"), FormatType.DateTimeEdit, FormatType.DateTimeDisplay);
			grid.SetDateColumn(DataObject.GetFieldInfo("LastModified"), FormatType.DateTimeEdit, FormatType.DateTimeDisplay);
			grid.BindData();
		}

		/// <summary>
		/// Lấy interface FrmDicEdit
		/// </summary>
		/// <param name="tablename">Tên bảng động</param>
		/// <returns></returns>
		public override Type GetFrmDicEditList(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditList(tablename);
		}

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

		private new void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(404992), IntConstants.Get(404996));
			// 
			// palMain
			// 
			this.palMain.Size = new System.Drawing.Size(IntConstants.Get(405000), IntConstants.Get(405004));
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(IntConstants.Get(405008), IntConstants.Get(405012));
			// 
			// palBottom
			// 
			this.palBottom.Location = new System.Drawing.Point(IntConstants.Get(405016), IntConstants.Get(405020));
			this.palBottom.Size = new System.Drawing.Size(IntConstants.Get(405024), IntConstants.Get(405028));
			// 
			// palRight
			// 
			this.palRight.Location = new System.Drawing.Point(IntConstants.Get(405032), IntConstants.Get(405036));
			this.palRight.Size = new System.Drawing.Size(IntConstants.Get(405040), IntConstants.Get(405044));
			// 
			// splitRight
			// 
			this.splitRight.Location = new System.Drawing.Point(IntConstants.Get(405048), IntConstants.Get(405052));
			this.splitRight.Size = new System.Drawing.Size(IntConstants.Get(405056), IntConstants.Get(405060));
			// 
			// FrmDm_Json_End_Point_Maping_List
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(405064), IntConstants.FloatResources(405068));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(405072);
			this.ClientSize = new System.Drawing.Size(IntConstants.Get(405076), IntConstants.Get(405080));
			this.Name = "Dm_Json_End_Point_Maping";
			this.Text = "Dm_Json_End_Point_Maping";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(IntConstants.Get(405084) != 0);
			((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
			this.ResumeLayout(IntConstants.Get(405088) != 0);
		}
	}
}
