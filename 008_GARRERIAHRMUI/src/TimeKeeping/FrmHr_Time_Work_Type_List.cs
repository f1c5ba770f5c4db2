using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// FrmHr_Time_Work_Type_List: được sử dụng để ánh xạ dữ liệu từ bảng Hr_Time_Work_Type để tạo giao diện nhập liệu cho người sử dụng.                                   </summary>
    public class FrmHr_Time_Work_Type_List : FrmDataList
    {
        // Khai báo biến được sử dụng trong lớp và không có giao diện thiết kế
        private IContainer components = null;

        /// <summary>
        /// FrmHr_Time_Work_Type_List: Mặc định Khởi tạo form và các thành phần trong form                                       </summary>
        public FrmHr_Time_Work_Type_List()
        {            
            // This overload only builds the designer layout. It binds no grid, sets no actions and
            // loads no layout.
            InitializeComponent();
        }

        /// <summary>
        /// FrmHr_Time_Work_Type_List: Khởi tạo form và các thành phần trong form                                                </summary>
        /// <param name="ftsmain">  Hệ thống lõi để truy xuất</param>
        public FrmHr_Time_Work_Type_List(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Time_Work_Type")
        {
            InitializeComponent();
            // BindGrid reads DataObject's DataSet and table, so DataObject must already be set by
            // LoadData before this line. The grid columns must exist before ConfigGrid, and
            // LoadLayout runs last.
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// FrmHr_Time_Work_Type_List: Khởi tạo form và các thành phần trong form                                              </summary>
        /// <param name="ftsmain">      Hệ thống lõi để truy xuất </param> 
        /// <param name="ds">           Dữ liệu truyền cho lớp cơ sở </param>
        /// <param name="tablename">    Không sử dụng           </param>
        /// <param name="condition">    Điều kiện truyền cho lớp cơ sở </param>
        /// <param name="val">          Giá trị truyền cho lớp cơ sở </param>
        /// <param name="allowempty">   Cho phép rỗng, truyền cho lớp cơ sở </param>
        public FrmHr_Time_Work_Type_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Hr_Time_Work_Type", condition, val, allowempty)
        {
            // The tablename argument is ignored, and the base always gets "Hr_Time_Work_Type", so
            // a caller cannot point this list at another table.
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            // Only the picker overload calls ConfigAction. The ftsmain-only overload skips it.
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// LoadLayout: Bố trí thanh taskbar thích hợp cho bảng Hr_Time_Work_Type               </summary>
        /// <param name="ftsmain"> Hệ thống lõi để truy xuất </param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {                        
            // Base layout runs first so the edit-list settings below take precedence over whatever
            // it sets.
            base.LoadLayout(ftsmain);
            toolbar.EditListEnable = _ftsmain.FormActive_Perm.Allow_Edit;
            // Without edit permission the edit-list button is hidden, not just disabled, since
            // visibility follows the same flag.
            toolbar.EditListVisible = _ftsmain.FormActive_Perm.Allow_Edit ? BarItemVisibility.Always : BarItemVisibility.Never;
        }


        /// <summary>
        /// LoadData: Khởi tạo dữ liệu tương ứng, tham chiếu lên back-end Hr_Time_Work_Type      </summary>
        public override void LoadData()
        {            
            // In DATASET mode (the picker case), the business object wraps the DataSet and
            // TableName handed in. In any other mode it is built from GARRERIAMain alone.
            if (Mode == FormMode.DATASET)
            {
               // O: Trường hợp để chức năng chọn từ danh sách
               // 1. Ánh xạ giao diện với DataSet nếu nó tồn tại
               DataObject = new Hr_Time_Work_Type(GARRERIAMain, DataSet, TableName);               
            }
            else
            {                
                DataObject = new Hr_Time_Work_Type(GARRERIAMain);               
            }                      
        }

        /// <summary>
        /// GetfrmDataEditDetail: Khởi tạo form nhập liệu cho bảng Hr_Time_Work_Type
        /// </summary>
        /// <param name="isnew">    Trạng thái của dữ liệu </param>
        /// <param name="id">       Khóa chính của bảng </param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {                        
            // 1. Kiểm Tra chức năng cho nhập phiếu
            frmDataEditDetail = new FrmHr_Time_Work_Type_EditDetail(GARRERIAMain, this, isnew, _ftsmain.FormActive_Perm.Allow_Edit, id, Condition);
        }

        /// <summary>
        /// BindGrid: Khởi tạo Grid tương ứng với Grid
        /// </summary>
        public override void BindGrid()
        {
            // 1. Khởi tạo Grid
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // WorkTypeCode
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkTypeCode"), true, true);

            // WorkTypeName
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkTypeName"), true, true);

            // WorkTypeDes
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkTypeDes"), false, false);

            // WorkingSymbol
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkingSymbol"), false, false);

            // OrdinalNumber
            grid.SetNumberColumn(DataObject.GetFieldInfo("OrdinalNumber"), true);

            // ColorCode
            grid.SetTextColumn(DataObject.GetFieldInfo("ColorCode"), false, false);

            // HaveSalary
            grid.SetCheckColumn(DataObject.GetFieldInfo("HaveSalary"));

            // UseYN
            grid.SetCheckColumn(DataObject.GetFieldInfo("UseYN"));

            // Data bind
            grid.BindData();

        }

        /// <summary>
        /// Hiển thị System Dictionary tương ứng
        /// </summary>
        /// <param name="tablename">Tên phiếu</param>
        public override Type GetFrmDicEditList(string tablename)
        {
            // The dictionary edit-list form type is looked up from the table name through the HRM
            // lookup.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #region[code mặc định]
        /// <summary>
        /// DisPose component nếu component còn tồn tại
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer adds no container parts, so it is disposed
            // only if present and only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed after this form's own components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Khởi tạo form và các thành phần trong form
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(1365, 725);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1365, 725);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(690, 3);
            this.palRight.Size = new System.Drawing.Size(664, 143);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(0, 0);
            this.splitRight.Size = new System.Drawing.Size(666, 146);
            // 
            // FrmHr_Time_Work_Type_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1365, 725);
            this.Name = "FrmHr_Time_Work_Type_List";
            this.Text = "FrmHr_Time_Work_Type_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion//code mặc định
    }
}
