/*
 * Shows employee records from the Hr_Employee_Info table in a list form built on FrmDataList, and
 * opens a detail form for one record. The two working constructors run the same setup in a fixed
 * order: InitializeComponent, BindGrid, ConfigGrid, ConfigAction, then LoadLayout. LoadData picks
 * where DataObject gets its rows. In SELECT mode it reads them from the supplied DataSet filtered
 * by Condition. Otherwise it runs a "top 0" query that returns the column shape with no rows.
 * BindGrid reads DataObject, so DataObject must already be set when a constructor reaches it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// List form for employee records; it fills in the FrmDataList hooks for loading data, binding
	/// the grid, opening a detail form and resolving dictionary list types.
	/// </summary>
	public class FrmHr_Employee_Info_List : FrmDataList
    {

		#region Auto generated code
		/// <summary>
		/// Container for designer components; Dispose releases it when disposing is true.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Builds only the form shell: no grid is created, bound or laid out, because BindGrid and
		/// the later setup calls are skipped here.
		/// </summary>
		public FrmHr_Employee_Info_List()
		{
			InitializeComponent();
		}

	    /// <summary>
	    /// Hands the caller's DataSet, condition, val and allowempty to the base class, with the
	    /// table name fixed to "Hr_Employee_Info".
	    /// </summary>
	    public FrmHr_Employee_Info_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
			: base(ftsmain, ds, "Hr_Employee_Info", condition, val, allowempty )
		{
			InitializeComponent();
			// Columns are registered and bound first, so ConfigGrid, ConfigAction and LoadLayout
			// run against a grid that already has its columns.
			BindGrid();
			ConfigGrid();
			ConfigAction();
            LoadLayout();
		}

	    /// <summary>
	    /// Variant without a supplied DataSet or condition; the base receives only the main object
	    /// and the fixed table name, then the same setup sequence follows.
	    /// </summary>
	    public FrmHr_Employee_Info_List(GARRERIAMain ftsmain)
			: base(ftsmain, "Hr_Employee_Info" )
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			ConfigAction();
            LoadLayout();
		}


		/// <summary>
		/// Replaces DataObject on each call, so the grid must be bound again to show the new rows.
		/// </summary>
		public override void LoadData()
		{
			// In SELECT mode the rows come from the caller's DataSet narrowed by Condition. In any
			// other mode the "top 0" subquery supplies literal columns such as IDNV = 1, MANV = ''
			// and ACTIVE = convert(bit,0). This gives a table with those columns and zero rows.
			if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
				DataObject = new Hr_Employee_Info(GARRERIAMain, DataSet, Condition);
			else
				DataObject = new Hr_Employee_Info(GARRERIAMain, "top 0 * from (SELECT  1 AS IDNV, 1 AS IDPH, 1 AS IDCV, 1 AS IDNGACH, '' AS MANV, '' AS FIRSTNAME, '' AS LASTNAME, '' AS HONV, '' AS SOCHUNGMINH, '' AS SOCMND, GETDATE() AS NGAYCAP, '' AS NOICAP, '' AS DIENTHOAI, '' AS EMAIL, '' AS GIOITINH, getdate() AS NGAYSINH, '' AS MASTCN, 0 AS THUE, '' AS MASOSOBHXH, 0 AS BHXH, 0 AS BHYT, 0 AS BHTN, 0 AS CONDAUTHAI, 0 AS NGHINGOI, '' AS MSBARCODE, '' AS HINHCHIM, '' AS TPNHANVIEN, '' AS NGAYCHUCVU, 0 AS THAMNIEN, 0 AS THUENGOAI, 0 AS THUEGD, '' AS NGAYNHANGACH, '' AS BACLUONG, '' AS DIACHITHUONGTRU, '' AS TAMTRU, '' AS DIACHITAMTRU, '' AS NGAYDIALAM, '' AS NGAYNGHIVIEC, getdate() AS NGAYTHONGBAO, 0 AS DMSP, '' AS LYDONGHI, getdate() AS LASTUPDATE, getdate() AS LASTBACKUP, '' AS APPROVER, '' AS CHECKER, convert(bit,0) AS ACTIVE) a");
        }

		/// <summary>
		/// Builds the grid from DataObject's DataSet and DataTable, registers each column by its
		/// field info, then binds the data.
		/// </summary>
		public override void BindGrid()
		{
			// CreateGrid must come before any Set*Column call, because the column setters work on
			// the grid it creates from the current DataObject.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
			// Each column is described by GetFieldInfo on DataObject, so the field name given here
			// must be one that DataObject knows.
			grid.SetTextColumn(DataObject.GetFieldInfo("MANV"),                true,                  false);
			grid.SetTextColumn(DataObject.GetFieldInfo("FIRSTNAME"),              true,                  false);
			grid.SetTextColumn(DataObject.GetFieldInfo("LASTNAME"),                true,                  false);
			grid.SetTextColumn(DataObject.GetFieldInfo("HONV"),                false,                 false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SOCMND"),              true,                 false);
			// Date fields use SetDateColumn with no extra flags, unlike the text columns, which
			// pass two booleans.
			grid.SetDateColumn(DataObject.GetFieldInfo("NGAYCAP"));
			// GIOITINH is registered as an integer number column rather than a text column.
			grid.SetNumberColumn(DataObject.GetFieldInfo("GIOITINH"),          DataType.TYPE_INT );
			grid.SetTextColumn(DataObject.GetFieldInfo("MASOSOBHXH"),          true,                  false);
			grid.SetTextColumn(DataObject.GetFieldInfo("MSBARCODE"),               false,                  false);
			grid.SetTextColumn(DataObject.GetFieldInfo("TPNHANVIEN"),          true,                  false);
			grid.SetDateColumn(DataObject.GetFieldInfo("NGAYCHUCVU"));
			grid.SetTextColumn(DataObject.GetFieldInfo("THAMNIEN"),                false,                  false);
			grid.SetTextColumn(DataObject.GetFieldInfo("DIACHITHUONGTRU"),         true,                  false);
			grid.SetTextColumn(DataObject.GetFieldInfo("TAMTRU"),                false,                 false);
			grid.SetDateColumn(DataObject.GetFieldInfo("NGAYDIALAM"));
			grid.SetTextColumn(DataObject.GetFieldInfo("NGAYNGHIVIEC"),           false,                 false);
			// ACTIVE uses the SetTextColumn overload without the two boolean arguments.
			grid.SetTextColumn(DataObject.GetFieldInfo("ACTIVE"));
            // The columns from here down pass false for both flags, the same pattern as HONV and
            // TAMTRU above.
            grid.SetTextColumn(DataObject.GetFieldInfo("IDPHONGBAN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDCHUCVU"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDPOSITION"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDGIOCT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDCC"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDPS"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDCLOCA"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDCAT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDGRCA"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDLSUA"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NGAYDAUTIEN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ONEDAYSHIFT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NGAYLV"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NGAYLV_CHUAN"), false, false);
            // NGAYDIVAO and NGAYDIRA are date columns, while other date-like names such as
            // NGAYNGHIVIEC and NGAYLV are registered as text.
            grid.SetDateColumn(DataObject.GetFieldInfo("NGAYDIVAO"));
            grid.SetDateColumn(DataObject.GetFieldInfo("NGAYDIRA"));
            grid.SetTextColumn(DataObject.GetFieldInfo("SOTHE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SOBVS"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SOPASSPORT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SOTAXID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MATAIKHOAN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TENTAIKHOAN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MSNGANHANGCHINH"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TENTAIKHOANNH"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SOTAIKHOAN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TENNGANHANGPHU"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TENNGANHANG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MSNGANHANG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MSCHINHANH"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NGUOIGIUPDO"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SODTGIUPDO"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TENNGUOITHAN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SDTNGUOITHAN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("QUANHENGUOITHAN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WARD_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("QUAN_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TINH_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NATION_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OBJMATHT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MASO_QUOCTICH"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OBJMADT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OBJMABP"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OBJMAVT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MASLDONG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OBJMANGANHANG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OBJMACN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OBJMATK"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MAGIOTT"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MACANGGIUA"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SANPHAM"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USERPUSH"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PASSPUSH"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PASSHR"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PERFSCORE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OSTCODE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MAPB"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MACV"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MAPHONGBAN"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MNNV"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MALOAILUONG"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MAAREA"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MAHO"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDEN_CODE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDEN_NO"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDEN_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IDEN_PLACE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADD_NO"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADD_STREET"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADD_WARD_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADD_QUAN_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADD_TINH_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENT_NO"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENT_STREET"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENT_WARD_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENT_QUAN_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENT_TINH_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COM_AD"), false, false);
            // GLVP is the only check-box column in this grid.
            grid.SetCheckColumn(DataObject.GetFieldInfo("GLVP"));
			// BindData runs last, after every column has been registered on the grid.
			grid.BindData();
		}

        /// <summary>
        /// Builds the detail form and stores it in frmDataEditDetail, where it is opened later.
        /// isnew and id are passed through, with this list as the owner and the current Condition.
        /// The fourth argument is fixed to true.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, Object id)
        {
            frmDataEditDetail = new FrmHr_Employee_Info_EditDetail(GARRERIAMain,this, isnew, true, id, Condition);
        }

        /// <summary>
        /// Hands the table-name-to-form-type lookup to Common.GetTypeDic.GetTypeEditList and
        /// returns whatever Type it gives back.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, then always calls the
        /// base Dispose.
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
		/// Creates the components container and sets font scaling, and sets the caption and control
		/// name to the same "Hr_Employee_Info - List" text.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Hr_Employee_Info - List"; this.Name = "Hr_Employee_Info - List";        }


		#endregion Auto generated code

    }
}
