/*
 * Edit-detail form for one candidate's application to a recruitment position, built on
 * FrmDataEditDetail. The full constructors store the parent form, record key, form level and
 * permission level, then load the record by id, fill the combo lists, bind the controls to the
 * record's table and apply the layout. The binding step and the layout step both branch on the
 * form level and the permission level, so those two fields must be set before either runs. Event
 * handlers fill unbound boxes by scanning other tables in the same DataSet. Buttons open print and
 * extra-info dialogs keyed by the record id or by the title box's value.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareBusiness.HR;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// Hiển thị thông tin ứng viên ứng tuyển vị trí tuyển dụng
    /// </summary>
    public class FrmHr_Candidates_Position_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Form level passed in by the caller. BinControls compares it with Level1, Level2 and
        /// Level3 to pick which columns feed the name, status and appraise controls. LoadLayout
        /// pairs it with the permission level. Any other value leaves those three controls unbound.
        /// </summary>
        private string formLevel = string.Empty;
        /// <summary>
        /// Permission level of the user, tested with Hr_Level_Permission_Type.CheckPermission in
        /// LoadLayout.
        /// </summary>
        private string level = string.Empty;

        /// <summary>
        /// Gt khởi tạo đối tượng;
        /// </summary>
        public FrmHr_Candidates_Position_EditDetail()
        {
            // Builds the controls only. It loads no record and binds nothing, and the level fields
            // stay empty strings.
            InitializeComponent();
        }


        /// <summary>
        /// Gt khởi tạo;
        /// </summary>
        /// <param name="ftsmain">lớp hệ thống cấp cao</param>
        /// <param name="frm">Form giữ liệu</param>
        /// <param name="isnew">Xác định có phải thêm mới hay không</param>
        /// <param name="SaveandClose">Xác định có phải Lưu và đóng</param>
        /// <param name="id">Khóa</param>
        /// <param name="condition">Điều kiện</param>
        /// <param name="formlevel">Cấp của form</param>
        /// <param name="level">Cấp quyền</param>
        public FrmHr_Candidates_Position_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string formlevel, string level)
            : base(ftsmain, SaveandClose, condition)
        {
            // All state is stored before InitializeComponent and the load calls. BinControls and
            // LoadLayout read formLevel and level, so moving these assignments after those calls
            // would make both take their fallback paths.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            base.IdValue = id;
            this.formLevel = formlevel;
            this.level = level;
            //
            InitializeComponent();
            // Loads the record for the stored key into DataObject. BinControls later reads a fixed
            // row of DataObject.DataTable, so this load must happen before binding.
            DataObject.LoadDataByID(this.IdValue);
            // Combo lists are set up before BinControls, so each combo has its item source before
            // its value is bound.
            SetControls();
            // Binding happens after the load and after the combo setup. It also fills the phone,
            // division and department boxes from a second table.
            BinControls();
            LoadLayout();
            LayoutItems();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain">lớp hệ thống cấp cao</param>
        /// <param name="frm">Form giữ liệu</param>
        /// <param name="isnew">Xác định có phải thêm mới hay không</param>
        /// <param name="SaveandClose">Xác định có phải Lưu và đóng</param>
        /// <param name="id">Khóa</param>
        /// <param name="condition">Điều kiện</param>
        /// <param name="formlevel">Cấp của form</param>
        /// <param name="level">Cấp quyền</param>
        public FrmHr_Candidates_Position_EditDetail(GARRERIAMain ftsmain, FrmDataEditList frm, bool isnew, bool SaveandClose, object id, string condition, string formlevel, string level)
            : base(ftsmain, SaveandClose, condition)
        {
            // Same sequence as the other full constructor. Only the parent type differs: here it
            // is an edit-list form instead of a list form.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            base.IdValue = id;
            this.formLevel = formlevel;
            this.level = level;
            //
            InitializeComponent();
            // Load, combo setup, binding and layout run in the same fixed order as in the other
            // constructor.
            DataObject.LoadDataByID(this.IdValue);
            SetControls();
            BinControls();
            LoadLayout();
            LayoutItems();
        }

        /// <summary>
        ///  Gọi Dãy nút hiển thị
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, and every assignment below overrides it. Toolbar
            // visibilities and the enabled or read-only flags come from IntConstants, where a
            // nonzero value means true. In the permission test, && binds tighter than ||. Level4
            // permission alone takes the first branch. Level1, Level2 or Level3 permission counts
            // only when formLevel equals that same level. For example, a user holding only Level2
            // on a form with formLevel Level3 gets the else branch, which sets only grpCandidate
            // and leaves txtDuty as the designer set it.
            base.LoadLayout(ftsmain);

            //New
            this.toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(393216);
            //Save New
            this.toolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(393220);
            // Delete
            this.toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(393224);
            // Print
            this.toolbar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(393228);

            //ẩn panel Thông tin ứng viên ứng tuyển
            this.grpApplication.Enabled = IntConstants.Get(393232) != 0;

            //ẩn panel Thông tin ứng viên
            this.grpCandidateInfo.Enabled = IntConstants.Get(393236) != 0;

            //ẩn trường Tiêu đề
            this.txtTitle.Textbox.Properties.ReadOnly = IntConstants.Get(393240) != 0;

            //ẩn trường Phòng ban
            this.txtDepartmentName.Textbox.Properties.ReadOnly = IntConstants.Get(393244) != 0;

            //ẩn trường Kết quả phỏng vấn
            this.cboInterviewResult.ComboBox.Properties.ReadOnly = IntConstants.Get(393248) != 0;

            //ẩn trường Kết quả tuyển dụng
            this.cboRecruitResult.ComboBox.Properties.ReadOnly = IntConstants.Get(393252) != 0;

            //ẩn trường Vòng 1
            this.txtRound1.Textbox.Properties.ReadOnly = IntConstants.Get(393256) != 0;

            //ẩn trường Lương dự kiến
            this.numExpectedSalary.NumericTextBox.Properties.ReadOnly = IntConstants.Get(393260) != 0;

            //ẩn trường Tên Vị trí tuyển dụng
            this.txtPositionName.Textbox.Properties.ReadOnly = IntConstants.Get(393264) != 0;

            //ẩn trường Mã vị trí tuyển dụng
            this.txtPositionId.Textbox.Properties.ReadOnly = IntConstants.Get(393268) != 0;

            //ẩn trường Số lượng ứng tuyển
            this.txtApplicantCount.Textbox.Properties.ReadOnly = IntConstants.Get(393272) != 0;

            //ẩn trường Trình độ học vấn
            this.cboEducation.ComboBox.Properties.ReadOnly = IntConstants.Get(393276) != 0;

            //ẩn Phương tiện giao thông
            this.cboTransport.ComboBox.Properties.ReadOnly = IntConstants.Get(393280) != 0;

            //ẩn Nguồn tuyển dụng
            this.txtSource.Textbox.Properties.ReadOnly = IntConstants.Get(393284) != 0;

            //ẩn nút btnTypeCertificate
            this.btnTypeCertificate.Enabled = IntConstants.Get(393288) != 0;

            //Nếu là nhân sự
            if (Hr_Level_Permission_Type.CheckPermission(level, Hr_Level_Permission_Type.Level4) ||
                    Hr_Level_Permission_Type.CheckPermission(level, Hr_Level_Permission_Type.Level1)
                    && formLevel.Equals(Hr_Level_Permission_Type.Level1) ||
                    Hr_Level_Permission_Type.CheckPermission(level, Hr_Level_Permission_Type.Level2)
                    && formLevel.Equals(Hr_Level_Permission_Type.Level2) ||
                    Hr_Level_Permission_Type.CheckPermission(level, Hr_Level_Permission_Type.Level3)
                    && formLevel.Equals(Hr_Level_Permission_Type.Level3))
            {
                //Nhóm thông tin ứng viên
                this.grpCandidate.Enabled = IntConstants.Get(393292) != 0;

                //Nhiệm vụ
                this.txtDuty.Enabled = IntConstants.Get(393296) != 0;
            }
            else
            {
                //Nhóm thông tin ứng viên
                this.grpCandidate.Enabled = IntConstants.Get(393300) != 0;
            }
        }

        /// <summary>
        /// Gán dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // Creates the view object that the constructors then load by id. Its boolean argument
            // is a nonzero test on a constant.
            base.DataObject = new Hr_Candidates_Position_View(base.GARRERIAMain, IntConstants.Get(393304) != 0);
        }

        /// <summary>
        ///  Bind các trường dữ liệu vào controls
        /// </summary>
        public override void BinControls()
        {
            // Each binding ties the control property named by StringTable entry 535 to a data
            // member path. The path is DataObject.TableName joined with a per-field suffix, and it
            // resolves against DataObject.DataSet.
            Binding Bind168 = txtTitle.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(911730));// Tiêu đề;
            Binding Bind169 = txtDepartmentName.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(911759));// Phòng ban;
            // Date fields bind through the DateTime editor inside the composite control, not
            // through the composite itself.
            Binding Bind221 = dteSubmitDate.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952028));// Ngày nộp;
            Binding Bind225 = cboEducation.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48075));// Trình độ học vấn;
            Binding Bind254 = txtPositionName.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48827));// Tên vị trí tuyển dụng;
            Binding Bind255 = txtPositionId.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48873));// Mã vị trí tuyển dụng;
            Binding Bind258 = txtApplicantCount.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(48118));// Số lượng ứng tuyển;
            Binding Bind264 = txtScore.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(990412));// Điểm thi;
            Binding Bind265 = txtRoundType.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(960792));// Loại vòng;
            Binding Bind2242 = txtRound1.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912331));// Vòng 1;
            // The numeric box binds its inner NumericTextBox. Its designer range is -9999999 to
            // 9999999.
            Binding Bind2246 = numExpectedSalary.NumericTextBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912292));// Lương dự kiến
            Binding Bind2249 = txtSource.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912367));// Nguồn tuyển dụng;
            Binding Bind2253 = cboRecruitResult.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912213));// Kết quả tuyển dụng;
            Binding Bind2254 = cboTransport.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(912261));// Phương tiện giao thông;
            Binding Bind2255 = cboInterviewResult.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(990439));// Kết quả phỏng vấn;
            // Binds the inner ID textbox of the name/ID control. txtEmployeeID_Lookup reads this
            // txtID.Text after a lookup.
            Binding Bind2256 = txtEmployeeID.txtID.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(3240));// Mã nhân viên;
            Binding Bind2257 = cboDepartment.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(24762));//Department Id - Mã phòng ban;
            Binding Bind2258 = cboPositionStatus.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952051));// Tình trạng đăng tin;
            Binding Bind2259 = dteApplicationDate.DateTime.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(24698));// Application Date;
            // txtDuty is bound here, and txtEmployeeID_Lookup may overwrite its EditValue.
            Binding Bind2260 = txtDuty.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952086));

            // Stays empty when formLevel matches none of the three levels. In that case the
            // round-type search below is skipped, and the phone, division and department boxes
            // keep their current contents.
            String type = "";
            // String == compares values in C#, so any string equal to Level3 matches, not just the
            // same instance.
            if (formLevel == Hr_Level_Permission_Type.Level3)
            {
                // Reads one column from the row at a constant index. The loaded table must hold
                // that row, because DataRowCollection's indexer throws when the index is out of
                // range.
                type = DataObject.DataTable.Rows[IntConstants.Get(393308)][StringTable.Get(4996)].ToString();
                // On Level3 forms these three controls bind to the Level3 column set. The other
                // two branches bind the same controls to different columns.
                Binding Bind6102 = txtName.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(7425));// Ordinal - Vòng số;
                Binding Bind6103 = cboStatus.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(7775));// ResultStatus - ResultStatus;
                Binding Bind6104 = txtAppraise.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952454));// appraise - Đánh giá;
            }
            else if (formLevel == Hr_Level_Permission_Type.Level2)
            {
                // Level2 reads a different column from its constant row index, and the result
                // becomes the search key.
                type = DataObject.DataTable.Rows[IntConstants.Get(393312)][StringTable.Get(940923)].ToString();
                // Same three controls as the Level3 branch, bound to the Level2 column suffixes.
                Binding Bind6103 = txtName.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952344));// Ordinal - Vòng số;
                Binding Bind6104 = cboStatus.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952371));// ResultStatus - ResultStatus;
                Binding Bind6105 = txtAppraise.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952388));// appraise - Đánh giá;
            }
            else if (formLevel == Hr_Level_Permission_Type.Level1)
            {
                // Level1 reads its own column from its constant row index.
                type = DataObject.DataTable.Rows[IntConstants.Get(393316)][StringTable.Get(940807)].ToString();
                // Level1 column set for the name, status and appraise controls.
                Binding Bind6103 = txtName.Textbox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952317));// Ordinal - Vòng số;
                Binding Bind6104 = cboStatus.ComboBox.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952300));// ResultStatus - ResultStatus;
                Binding Bind6105 = txtAppraise.Memo.DataBindings.Add(StringTable.Get(535), DataObject.DataSet, DataObject.TableName + StringTable.Get(952263));// appraise - Đánh giá;
            }

            // Runs only when the selected level produced a non-empty key. An empty cell also skips
            // it, because DBNull.ToString() returns an empty string.
            if (type != "")
            {
                //Lặp tìm loại vòng tuyển dụng
                foreach (DataRow row in DataObject.DataSet.Tables[StringTable.Get(8084)].Rows)
                {
                    //So sánh mã vòng
                    if (row[StringTable.Get(4996)].ToString() == type)
                    {
                        // The three boxes are set directly through EditValue, not through a
                        // binding, so they show copies taken from the matched row.
                        txtPhone.Textbox.EditValue = row[StringTable.Get(1110)].ToString();
                        txtDivision.Textbox.EditValue = row[StringTable.Get(3199)].ToString();
                        txtDepartment.Textbox.EditValue = row[StringTable.Get(3509)].ToString();
                        // Stops at the first row whose key column matches. Later duplicate rows
                        // are never read.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Khởi tạo danh sách Combo box;
        /// </summary>
        public override void SetControls()
        {
            // Department Id - Mã phòng ban
            cboDepartment.Set(base.GARRERIAMain, StringTable.Get(3486), DataObject.DataSet, StringTable.Get(3463), StringTable.Get(3509), (ComboComType)IntConstants.Get(393320), IntConstants.Get(393324) != 0);

            // Tình trạng đăng tin;
            cboPositionStatus.Set(base.GARRERIAMain, StringTable.Get(26022), DataObject.DataSet, StringTable.Get(25989), StringTable.Get(26055), (ComboComType)IntConstants.Get(393328), IntConstants.Get(393332) != 0);

            // Employee Id - Mã nhân viên
            txtEmployeeID.Set(base.GARRERIAMain, DataObject.DataSet, StringTable.Get(3119), (ListType)IntConstants.Get(393336), IntConstants.Get(393340) != 0);

            // Tình trạng ứng viên;
            cboStatus.Set(Hr_Candidates_Position_Status.GetStatusPosition(GARRERIAMain));

            // Kết quả phỏng vấn;
            cboInterviewResult.Set(Hr_Candidates_Rec_Status.GetResultStatus(GARRERIAMain));

            // Kết quả tuyển dụng
            cboRecruitResult.Set(base.GARRERIAMain, StringTable.Get(3670), DataObject.DataSet, StringTable.Get(3645), StringTable.Get(3695), (ComboComType)IntConstants.Get(393344), IntConstants.Get(393348) != 0);

            // Phương tiện giao thông
            cboTransport.Set(base.GARRERIAMain, StringTable.Get(136706), DataObject.DataSet, StringTable.Get(915632), StringTable.Get(915661), (ComboComType)IntConstants.Get(393352), IntConstants.Get(393356) != 0);
        }

        /// <summary>
        ///  Lấy các form DicList tương ứng;
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to its list-form type through the shared helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        ///  Lấy các form DicEditDetail tương ứng;
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a table name to its edit-detail form type through the HRM dictionary helper.
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Ghi dữ liệu
        /// </summary>
        public override void UpdateInfo()
        {
            // The base update runs first. The employee name/ID control then runs its own
            // UpdateInfo before receiving focus.
            base.UpdateInfo();
            txtEmployeeID.UpdateInfo();
            this.txtEmployeeID.Focus();// gọi sự kiện gotfocus
        }

        /// <summary>
        /// In báo cáo
        /// </summary>
        public override void PrintRecord()
        {
            // mã CV
            String ID = StringTable.Get(6511) + (IdValue == null ? null : IdValue.ToString()) + StringTable.Get(6511);
            // The id is wrapped on both sides by the same StringTable string. A null IdValue adds
            // nothing between the wrappers, because concatenating null yields an empty piece. For
            // example, an id of 15 gives wrapper + "15" + wrapper. The dialog is modal.
            DialogResult result = new FrmHr_Rc_Result_Print(GARRERIAMain, ID, "", StringTable.Get(951806)).ShowDialog();
        }

        /// <summary>
        /// Tự động Gán dữ liệu theo mã
        /// </summary>
        /// <param name="sender">đối tượng gửi sự kiện</param>
        /// <param name="e">Sự kiện</param>
        private void txtEmployeeID_Lookup(object sender, EventArgs e)
        {
            // Both catch blocks hand the exception to the ExceptionManager. GARRERIAException must
            // come first, because C# rejects a catch that follows a more general one.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                // Does nothing further unless ProcessLookup marked the control as changed.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Commits the pending edit of the current row in the bound table before the
                    // tables below are read.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    // Reacts only for the control whose upper-cased Name equals StringTable entry
                    // 990462. Null or empty ID text stops it here.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == StringTable.Get(990462))
                        if (((GARRERIANameIDCom)sender).txtID.Text != null)
                            if (((GARRERIANameIDCom)sender).txtID.Text != "")
                            {
                                String empId = ((GARRERIANameIDCom)sender).txtID.Text.ToString();
                                // Linear scan of the employee table for the row whose id column,
                                // compared as a string, equals the typed id.
                                foreach (DataRow row in DataObject.DataSet.Tables[StringTable.Get(3119)].Rows)
                                {
                                    if (row[StringTable.Get(3162)].ToString() == empId)
                                    {
                                        // The department key taken from the employee row is then
                                        // looked up in the department table.
                                        String departmentId = row[StringTable.Get(5273)].ToString();
                                        foreach (DataRow rowDepartment in DataObject.DataSet.Tables[StringTable.Get(23615)].Rows)
                                        {
                                            if (rowDepartment[StringTable.Get(5273)].ToString() == departmentId)
                                            {
                                                // Value read from the matched department row. It
                                                // goes into txtDuty only when it differs from the
                                                // current text, so an unchanged value is not
                                                // rewritten.
                                                String deptName = rowDepartment[StringTable.Get(5304)].ToString();
                                                if (txtDuty.Textbox.EditValue.ToString() != deptName)
                                                {
                                                    txtDuty.Textbox.EditValue = deptName;
                                                }

                                                // Only the first matching department row is used.
                                                break;
                                            }
                                        }
                                        // Only the first matching employee row is used. If no row
                                        // matches, txtDuty is left as it was.
                                        break;
                                    }
                                }

                            }
                }
            }

            catch (GARRERIAException ex)
            {
                // Framework exceptions are reported through the shared manager, not rethrown.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

            catch (System.Exception ex)
            {
                // Any other exception goes to the same manager, so the lookup never propagates an
                // error to the caller.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Tự động điền thông tin theo mã nhân viên của người dùng
        /// </summary>
        /// <param name="sender">đối tượng gửi sự kiện</param>
        /// <param name="e">Sự kiện</param>
        private void cboStatus_ComboChange(object sender, EventArgs e)
        {
            // The new combo value is not read here. The fill is driven by the logged-in user's
            // employee id.
            String empId = GARRERIAMain.UserInfo.EmployeeId;
            // Convert.ToString turns a null EditValue into an empty string. When txtName already
            // holds this id, nothing is changed.
            if (Convert.ToString(txtName.Textbox.EditValue) != empId)
            {
                // Searches the same table and key column as the round-type search in BinControls,
                // using the user's id as the key.
                foreach (DataRow row in DataObject.DataSet.Tables[StringTable.Get(8084)].Rows)
                {
                    if (row[StringTable.Get(4996)].ToString() == empId)
                    {
                        // txtName is set only when a row matches, so with no match all four boxes
                        // keep their values and the check above runs again on the next change.
                        txtName.Textbox.EditValue = empId;
                        txtPhone.Textbox.EditValue = row[StringTable.Get(1110)].ToString();
                        txtDivision.Textbox.EditValue = row[StringTable.Get(3199)].ToString();
                        txtDepartment.Textbox.EditValue = row[StringTable.Get(3509)].ToString();
                        // Stops at the first matching row.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// xem thông tin CV ứng viên
        /// </summary>
        /// <param name="sender">đối tượng gửi sự kiện</param>
        /// <param name="e">Sự kiện</param>
        private void btnTypeCertificate_Click(object sender, EventArgs e)
        {
            // Does nothing while the title box is empty.
            if (txtTitle.Textbox.EditValue != null)
            {
                // Wraps the value the same way PrintRecord wraps the record id.
                String ID = StringTable.Get(6511) + txtTitle.Textbox.EditValue.ToString() + StringTable.Get(6511);
                // Modal dialog, built from the main object and the wrapped title value.
                DialogResult result = new FrmHr_Candidates_CV_Print(GARRERIAMain, ID).ShowDialog();
            }
        }

        /// <summary>
        /// Thông tin khác
        /// </summary>
        /// <param name="sender">đối tượng gửi sự kiện</param>
        /// <param name="e">Sự kiện</param>
        private void btnOtherInfor_Click(object sender, EventArgs e)
        {
            // Does nothing while the title box is empty.
            if (txtTitle.Textbox.EditValue != null)
            {
                String value = (txtTitle.Textbox.EditValue.ToString() ?? "");
                // Passes the title value and the displayed text of txtDepartmentName to a modal
                // dialog.
                DialogResult result = new FrmHr_Candidates_Other(GARRERIAMain, value, txtDepartmentName.Textbox.Text).ShowDialog();
            }
        }

        #region Form Designer Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit Dispose, not on
            // finalization.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            // The base class is always disposed, whichever way this method was called.
            base.Dispose(disposing);
        }

        private GARRERIA.Base.Controls.GARRERIAShadowPanel pnlContent;
        private GARRERIA.Base.Controls.GARRERIATextCom txtDepartmentName; // Phòng ban
        private GARRERIA.Base.Controls.GARRERIADateCom dteSubmitDate; // Ngày nộp
        private GARRERIA.Base.Controls.GARRERIATextCom txtPositionName; // Tên vị trí tuyển dụng
        private GARRERIA.Base.Controls.GARRERIATextCom txtRound1; // Vòng 1
        private GARRERIA.Base.Controls.GARRERIATextCom txtApplicantCount; // Số lượng ứng tuyển
        private GARRERIA.Base.Controls.GARRERIATextCom txtPositionId; // Mã vị trí tuyển dụng
        private GARRERIA.Base.Controls.GARRERIAComboCom cboDepartment; // Phòng ban
        /// <summary>
        /// Its ComboChange event drives the fill from the current user's row.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus; // Tình trạng ứng viên
        private GARRERIA.Base.Controls.GARRERIADateCom dteApplicationDate; // Ngày nộp
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpApplication; // Thông tin ứng viên ứng tuyển
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpCandidate;
        /// <summary>
        /// Starts disabled in the designer. Its Lookup event fills txtDuty.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtEmployeeID; // Nhân viên
        private GARRERIA.Base.Controls.GARRERIATextCom txtTitle; // Tiêu đề
        private GARRERIA.Base.Controls.GARRERIAComboCom cboEducation; // Trình độ học vấn
        private GARRERIA.Base.Controls.GARRERIAComboCom cboInterviewResult; // Kết quả phỏng vấn
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPositionStatus; // Tình trạng đăng tin
        /// <summary>
        /// Starts disabled in the designer. LoadLayout may change its Enabled state on the
        /// permission path.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtDuty; // Nhiệm vụ
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtAppraise; // Đánh giá
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhone; // Số điện thoại
        /// <summary>
        /// Bound per level in BinControls. cboStatus_ComboChange can also overwrite it with the
        /// user's employee id.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom txtName; // Tên
        private GARRERIA.Base.Controls.GARRERIATextCom txtDivision; // Bộ phận
        private GARRERIA.Base.Controls.GARRERIATextCom txtDepartment; // Phòng ban
        private GARRERIA.Base.Controls.GARRERIAGroupBoxStd grpGeneralInfo;
        private GARRERIA.Base.Controls.GARRERIAGroupBoxStd grpCandidateInfo;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRoundType; // Loại vòng
        private GARRERIA.Base.Controls.GARRERIATextCom txtScore; // Điểm thi
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTransport; // Phương tiện giao thông
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRecruitResult; // Kết quả tuyển dụng
        private GARRERIA.Base.Controls.GARRERIATextCom txtSource; // Nguồn tuyển dụng
        private GARRERIA.Base.Controls.GARRERIANumericCom numExpectedSalary; // Lương dự kiến
        /// <summary>
        /// Its click opens the CV dialog. LoadLayout sets its Enabled state from a constant.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnTypeCertificate; // Xem thông tin CV
        /// <summary>
        /// Its click opens the other-information dialog. It is not changed by LoadLayout.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnOtherInfor; // Thông tin khác

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Candidates_Position_EditDetail));
            this.pnlContent = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.grpCandidate = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.grpGeneralInfo = new GARRERIA.Base.Controls.GARRERIAGroupBoxStd();
            this.txtEmployeeID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboDepartment = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboPositionStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboStatus = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dteApplicationDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtAppraise = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtDuty = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.grpCandidateInfo = new GARRERIA.Base.Controls.GARRERIAGroupBoxStd();
            this.btnOtherInfor = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDivision = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPhone = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDepartment = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.grpApplication = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnTypeCertificate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtSource = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numExpectedSalary = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboRecruitResult = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboTransport = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtScore = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRoundType = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboEducation = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboInterviewResult = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtTitle = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRound1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPositionId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPositionName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtApplicantCount = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtDepartmentName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dteSubmitDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCandidate)).BeginInit();
            this.grpCandidate.SuspendLayout();
            this.grpGeneralInfo.SuspendLayout();
            this.grpCandidateInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpApplication)).BeginInit();
            this.grpApplication.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.toolbar.Size = new System.Drawing.Size(988, 27);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.pnlContent);
            this.palMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(990, 663);
            // 
            // pnlContent
            // 
            this.pnlContent.BorderColor = new System.Drawing.Color();
            this.pnlContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.pnlContent.Controls.Add(this.grpCandidate);
            this.pnlContent.Controls.Add(this.grpApplication);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 27);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.NoBorderColor = false;
            this.pnlContent.ShowCaption = false;
            this.pnlContent.Size = new System.Drawing.Size(988, 636);
            this.pnlContent.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlContent.TabIndex = 1;
            // 
            // grpCandidate
            // 
            this.grpCandidate.Controls.Add(this.btnOtherInfor);
            this.grpCandidate.Controls.Add(this.grpGeneralInfo);
            this.grpCandidate.Controls.Add(this.grpCandidateInfo);
            this.grpCandidate.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCandidate.Location = new System.Drawing.Point(0, 0);
            this.grpCandidate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpCandidate.Name = "grpCandidate";
            this.grpCandidate.Size = new System.Drawing.Size(988, 347);
            this.grpCandidate.TabIndex = 0;
            // 
            // grpGeneralInfo
            // 
            this.grpGeneralInfo.Controls.Add(this.txtEmployeeID);
            this.grpGeneralInfo.Controls.Add(this.cboDepartment);
            this.grpGeneralInfo.Controls.Add(this.cboPositionStatus);
            this.grpGeneralInfo.Controls.Add(this.cboStatus);
            this.grpGeneralInfo.Controls.Add(this.dteApplicationDate);
            this.grpGeneralInfo.Controls.Add(this.txtAppraise);
            this.grpGeneralInfo.Controls.Add(this.txtDuty);
            this.grpGeneralInfo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpGeneralInfo.Location = new System.Drawing.Point(2, 4);
            this.grpGeneralInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpGeneralInfo.Name = "grpGeneralInfo";
            this.grpGeneralInfo.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.grpGeneralInfo.Size = new System.Drawing.Size(651, 178);
            this.grpGeneralInfo.TabIndex = 2;
            this.grpGeneralInfo.TabStop = false;
            this.grpGeneralInfo.Text = "Thông tin chung";
            // 
            // txtEmployeeID
            // 
            this.txtEmployeeID.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployeeID.DisplayName = "";
            this.txtEmployeeID.Enabled = false;
            this.txtEmployeeID.HelpText = "";
            this.txtEmployeeID.IsChanged = false;
            this.txtEmployeeID.LabelLength = 90;
            this.txtEmployeeID.LabelText = "Nhân viên";
            this.txtEmployeeID.Location = new System.Drawing.Point(5, 24);
            this.txtEmployeeID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEmployeeID.Name = "txtEmployeeID";
            this.txtEmployeeID.Size = new System.Drawing.Size(201, 22);
            this.txtEmployeeID.TabIndex = 1;
            this.txtEmployeeID.Text = "Nhân viên";
            this.txtEmployeeID.TextIDLength = 0;
            this.txtEmployeeID.TextNameLength = 0;
            this.txtEmployeeID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtEmployeeID_Lookup);
            // 
            // cboDepartment
            // 
            this.cboDepartment.BackColor = System.Drawing.Color.Transparent;
            this.cboDepartment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDepartment.HelpText = "";
            this.cboDepartment.IsChanged = false;
            this.cboDepartment.LabelLength = 90;
            this.cboDepartment.LabelText = "Phòng ban";
            this.cboDepartment.Location = new System.Drawing.Point(5, 50);
            this.cboDepartment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboDepartment.Name = "cboDepartment";
            this.cboDepartment.Size = new System.Drawing.Size(200, 23);
            this.cboDepartment.TabIndex = 3;
            this.cboDepartment.Text = "Phòng ban";
            // 
            // cboPositionStatus
            // 
            this.cboPositionStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboPositionStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPositionStatus.HelpText = "";
            this.cboPositionStatus.IsChanged = false;
            this.cboPositionStatus.LabelLength = 90;
            this.cboPositionStatus.LabelText = "Tình trạng đăng";
            this.cboPositionStatus.Location = new System.Drawing.Point(5, 76);
            this.cboPositionStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboPositionStatus.Name = "cboPositionStatus";
            this.cboPositionStatus.Size = new System.Drawing.Size(199, 23);
            this.cboPositionStatus.TabIndex = 5;
            this.cboPositionStatus.Text = "Tình trạng đăng";
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 90;
            this.cboStatus.LabelText = "Tình trạng";
            this.cboStatus.Location = new System.Drawing.Point(5, 102);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(200, 23);
            this.cboStatus.TabIndex = 7;
            this.cboStatus.Text = "Tình trạng";
            this.cboStatus.ComboChange += new System.EventHandler(this.cboStatus_ComboChange);
            // 
            // dteApplicationDate
            // 
            this.dteApplicationDate.BackColor = System.Drawing.Color.Transparent;
            this.dteApplicationDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteApplicationDate.HelpText = "";
            this.dteApplicationDate.IsChanged = false;
            this.dteApplicationDate.LabelLength = 90;
            this.dteApplicationDate.LabelText = "Ngày nộp";
            this.dteApplicationDate.Location = new System.Drawing.Point(5, 128);
            this.dteApplicationDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dteApplicationDate.Name = "dteApplicationDate";
            this.dteApplicationDate.Size = new System.Drawing.Size(200, 23);
            this.dteApplicationDate.TabIndex = 9;
            this.dteApplicationDate.Text = "Ngày nộp";
            // 
            // txtAppraise
            // 
            this.txtAppraise.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAppraise.HelpText = "";
            this.txtAppraise.LabelLength = 90;
            this.txtAppraise.LabelText = "Đánh giá";
            this.txtAppraise.Location = new System.Drawing.Point(5, 154);
            this.txtAppraise.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAppraise.Name = "txtAppraise";
            this.txtAppraise.Size = new System.Drawing.Size(639, 21);
            this.txtAppraise.TabIndex = 13;
            this.txtAppraise.Text = "Đánh giá";
            // 
            // txtDuty
            // 
            this.txtDuty.BackColor = System.Drawing.Color.Transparent;
            this.txtDuty.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDuty.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDuty.Enabled = false;
            this.txtDuty.HelpText = "";
            this.txtDuty.LabelLength = 90;
            this.txtDuty.LabelText = "Nhiệm vụ";
            this.txtDuty.Location = new System.Drawing.Point(5, 180);
            this.txtDuty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDuty.Name = "txtDuty";
            this.txtDuty.Size = new System.Drawing.Size(639, 22);
            this.txtDuty.TabIndex = 15;
            this.txtDuty.Text = "Nhiệm vụ";
            // 
            // grpCandidateInfo
            // 
            this.grpCandidateInfo.Controls.Add(this.txtName);
            this.grpCandidateInfo.Controls.Add(this.txtDivision);
            this.grpCandidateInfo.Controls.Add(this.txtPhone);
            this.grpCandidateInfo.Controls.Add(this.txtDepartment);
            this.grpCandidateInfo.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCandidateInfo.Location = new System.Drawing.Point(661, 4);
            this.grpCandidateInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpCandidateInfo.Name = "grpCandidateInfo";
            this.grpCandidateInfo.Padding = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.grpCandidateInfo.Size = new System.Drawing.Size(320, 178);
            this.grpCandidateInfo.TabIndex = 3;
            this.grpCandidateInfo.TabStop = false;
            this.grpCandidateInfo.Text = "Thông tin ứng viên";
            // 
            // btnOtherInfor
            // 
            this.btnOtherInfor.Appearance.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Bold);
            this.btnOtherInfor.Appearance.Options.UseFont = true;
            this.btnOtherInfor.HelpText = "";
            this.btnOtherInfor.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(990785))));
            this.btnOtherInfor.Location = new System.Drawing.Point(6, 308);
            this.btnOtherInfor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOtherInfor.Name = "btnOtherInfor";
            this.btnOtherInfor.Size = new System.Drawing.Size(145, 31);
            this.btnOtherInfor.TabIndex = 3;
            this.btnOtherInfor.Text = "Thông tin khác";
            this.btnOtherInfor.Click += new System.EventHandler(this.btnOtherInfor_Click);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.Transparent;
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = 80;
            this.txtName.LabelText = "Tên";
            this.txtName.Location = new System.Drawing.Point(5, 24);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(306, 22);
            this.txtName.TabIndex = 5;
            this.txtName.Text = "Tên";
            // 
            // txtDivision
            // 
            this.txtDivision.BackColor = System.Drawing.Color.Transparent;
            this.txtDivision.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDivision.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDivision.HelpText = "";
            this.txtDivision.LabelLength = 80;
            this.txtDivision.LabelText = "Bộ phận";
            this.txtDivision.Location = new System.Drawing.Point(5, 50);
            this.txtDivision.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Size = new System.Drawing.Size(306, 22);
            this.txtDivision.TabIndex = 7;
            this.txtDivision.Text = "Bộ phận";
            // 
            // txtPhone
            // 
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhone.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPhone.HelpText = "";
            this.txtPhone.LabelLength = 80;
            this.txtPhone.LabelText = "Số điện thoại";
            this.txtPhone.Location = new System.Drawing.Point(5, 76);
            this.txtPhone.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(306, 22);
            this.txtPhone.TabIndex = 9;
            this.txtPhone.Text = "Số điện thoại";
            // 
            // txtDepartment
            // 
            this.txtDepartment.BackColor = System.Drawing.Color.Transparent;
            this.txtDepartment.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDepartment.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDepartment.HelpText = "";
            this.txtDepartment.LabelLength = 80;
            this.txtDepartment.LabelText = "Phòng ban";
            this.txtDepartment.Location = new System.Drawing.Point(5, 102);
            this.txtDepartment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(306, 22);
            this.txtDepartment.TabIndex = 11;
            this.txtDepartment.Text = "Phòng ban";
            // 
            // grpApplication
            // 
            this.grpApplication.Controls.Add(this.btnTypeCertificate);
            this.grpApplication.Controls.Add(this.txtSource);
            this.grpApplication.Controls.Add(this.numExpectedSalary);
            this.grpApplication.Controls.Add(this.cboRecruitResult);
            this.grpApplication.Controls.Add(this.cboTransport);
            this.grpApplication.Controls.Add(this.txtScore);
            this.grpApplication.Controls.Add(this.txtRoundType);
            this.grpApplication.Controls.Add(this.cboEducation);
            this.grpApplication.Controls.Add(this.cboInterviewResult);
            this.grpApplication.Controls.Add(this.txtTitle);
            this.grpApplication.Controls.Add(this.txtRound1);
            this.grpApplication.Controls.Add(this.txtPositionId);
            this.grpApplication.Controls.Add(this.txtPositionName);
            this.grpApplication.Controls.Add(this.txtApplicantCount);
            this.grpApplication.Controls.Add(this.txtDepartmentName);
            this.grpApplication.Controls.Add(this.dteSubmitDate);
            this.grpApplication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpApplication.Location = new System.Drawing.Point(0, 347);
            this.grpApplication.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpApplication.Name = "grpApplication";
            this.grpApplication.Size = new System.Drawing.Size(988, 289);
            this.grpApplication.TabIndex = 1;
            this.grpApplication.Text = "Thông tin ứng viên ứng tuyển";
            // 
            // btnTypeCertificate
            // 
            this.btnTypeCertificate.Appearance.Font = new System.Drawing.Font("Times New Roman", 12.75F, System.Drawing.FontStyle.Bold);
            this.btnTypeCertificate.Appearance.Options.UseFont = true;
            this.btnTypeCertificate.HelpText = "";
            this.btnTypeCertificate.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(953718))));
            this.btnTypeCertificate.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnTypeCertificate.Location = new System.Drawing.Point(5, 207);
            this.btnTypeCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTypeCertificate.Name = "btnTypeCertificate";
            this.btnTypeCertificate.Size = new System.Drawing.Size(145, 31);
            this.btnTypeCertificate.TabIndex = 15;
            this.btnTypeCertificate.Text = "Xem thông tin CV";
            this.btnTypeCertificate.Click += new System.EventHandler(this.btnTypeCertificate_Click);
            // 
            // txtSource
            // 
            this.txtSource.BackColor = System.Drawing.Color.Transparent;
            this.txtSource.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSource.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSource.Enabled = false;
            this.txtSource.HelpText = "";
            this.txtSource.LabelLength = 120;
            this.txtSource.LabelText = "Nguồn tuyển dụng";
            this.txtSource.Location = new System.Drawing.Point(318, 205);
            this.txtSource.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(664, 22);
            this.txtSource.TabIndex = 13;
            this.txtSource.Text = "Nguồn tuyển dụng";
            // 
            // numExpectedSalary
            // 
            this.numExpectedSalary.BackColor = System.Drawing.Color.Transparent;
            this.numExpectedSalary.HelpText = "";
            this.numExpectedSalary.IsChanged = false;
            this.numExpectedSalary.LabelLength = 130;
            this.numExpectedSalary.LabelText = "Lương dự kiến";
            this.numExpectedSalary.Location = new System.Drawing.Point(318, 179);
            this.numExpectedSalary.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numExpectedSalary.Max = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numExpectedSalary.Min = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.numExpectedSalary.Name = "numExpectedSalary";
            this.numExpectedSalary.Size = new System.Drawing.Size(300, 22);
            this.numExpectedSalary.TabIndex = 11;
            this.numExpectedSalary.Text = "Lương dự kiến";
            // 
            // cboRecruitResult
            // 
            this.cboRecruitResult.BackColor = System.Drawing.Color.Transparent;
            this.cboRecruitResult.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboRecruitResult.HelpText = "";
            this.cboRecruitResult.IsChanged = false;
            this.cboRecruitResult.LabelLength = 120;
            this.cboRecruitResult.LabelText = "Kết quả tuyển dụng";
            this.cboRecruitResult.Location = new System.Drawing.Point(5, 181);
            this.cboRecruitResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboRecruitResult.Name = "cboRecruitResult";
            this.cboRecruitResult.Size = new System.Drawing.Size(304, 23);
            this.cboRecruitResult.TabIndex = 10;
            this.cboRecruitResult.Text = "Kết quả tuyển dụng";
            // 
            // cboTransport
            // 
            this.cboTransport.BackColor = System.Drawing.Color.Transparent;
            this.cboTransport.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTransport.HelpText = "";
            this.cboTransport.IsChanged = false;
            this.cboTransport.LabelLength = 130;
            this.cboTransport.LabelText = "Phương tiện GT";
            this.cboTransport.Location = new System.Drawing.Point(318, 155);
            this.cboTransport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboTransport.Name = "cboTransport";
            this.cboTransport.Size = new System.Drawing.Size(300, 23);
            this.cboTransport.TabIndex = 8;
            this.cboTransport.Text = "Phương tiện GT";
            // 
            // txtScore
            // 
            this.txtScore.BackColor = System.Drawing.Color.Transparent;
            this.txtScore.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtScore.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtScore.Enabled = false;
            this.txtScore.HelpText = "";
            this.txtScore.LabelLength = 120;
            this.txtScore.LabelText = "Điểm thi";
            this.txtScore.Location = new System.Drawing.Point(318, 127);
            this.txtScore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtScore.Name = "txtScore";
            this.txtScore.Size = new System.Drawing.Size(664, 22);
            this.txtScore.TabIndex = 6;
            this.txtScore.Text = "Điểm thi";
            // 
            // txtRoundType
            // 
            this.txtRoundType.BackColor = System.Drawing.Color.Transparent;
            this.txtRoundType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRoundType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRoundType.Enabled = false;
            this.txtRoundType.HelpText = "";
            this.txtRoundType.LabelLength = 120;
            this.txtRoundType.LabelText = "Loại vòng";
            this.txtRoundType.Location = new System.Drawing.Point(318, 101);
            this.txtRoundType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRoundType.Name = "txtRoundType";
            this.txtRoundType.Size = new System.Drawing.Size(300, 22);
            this.txtRoundType.TabIndex = 4;
            this.txtRoundType.Text = "Loại vòng";
            // 
            // cboEducation
            // 
            this.cboEducation.BackColor = System.Drawing.Color.Transparent;
            this.cboEducation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboEducation.HelpText = "";
            this.cboEducation.IsChanged = false;
            this.cboEducation.LabelLength = 80;
            this.cboEducation.LabelText = "Trình độ";
            this.cboEducation.Location = new System.Drawing.Point(5, 155);
            this.cboEducation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboEducation.Name = "cboEducation";
            this.cboEducation.Size = new System.Drawing.Size(304, 23);
            this.cboEducation.TabIndex = 3;
            this.cboEducation.Text = "Trình độ";
            // 
            // cboInterviewResult
            // 
            this.cboInterviewResult.BackColor = System.Drawing.Color.Transparent;
            this.cboInterviewResult.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboInterviewResult.HelpText = "";
            this.cboInterviewResult.IsChanged = false;
            this.cboInterviewResult.LabelLength = 120;
            this.cboInterviewResult.LabelText = "Kết quả phỏng vấn";
            this.cboInterviewResult.Location = new System.Drawing.Point(318, 73);
            this.cboInterviewResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboInterviewResult.Name = "cboInterviewResult";
            this.cboInterviewResult.Size = new System.Drawing.Size(300, 23);
            this.cboInterviewResult.TabIndex = 2;
            this.cboInterviewResult.Text = "Kết quả phỏng vấn";
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTitle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTitle.Enabled = false;
            this.txtTitle.HelpText = "";
            this.txtTitle.LabelLength = 120;
            this.txtTitle.LabelText = "Tiêu đề";
            this.txtTitle.Location = new System.Drawing.Point(5, 126);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(616, 22);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.Text = "Tiêu đề";
            // 
            // txtRound1
            // 
            this.txtRound1.BackColor = System.Drawing.Color.Transparent;
            this.txtRound1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRound1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRound1.Enabled = false;
            this.txtRound1.HelpText = "";
            this.txtRound1.LabelLength = 120;
            this.txtRound1.LabelText = "Vòng 1";
            this.txtRound1.Location = new System.Drawing.Point(318, 47);
            this.txtRound1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtRound1.Name = "txtRound1";
            this.txtRound1.Size = new System.Drawing.Size(664, 22);
            this.txtRound1.TabIndex = 14;
            this.txtRound1.Text = "Vòng 1";
            // 
            // txtPositionId
            // 
            this.txtPositionId.BackColor = System.Drawing.Color.Transparent;
            this.txtPositionId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPositionId.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPositionId.Enabled = false;
            this.txtPositionId.HelpText = "";
            this.txtPositionId.LabelLength = 120;
            this.txtPositionId.LabelText = "Mã vị trí tuyển dụng";
            this.txtPositionId.Location = new System.Drawing.Point(5, 47);
            this.txtPositionId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPositionId.Name = "txtPositionId";
            this.txtPositionId.Size = new System.Drawing.Size(304, 23);
            this.txtPositionId.TabIndex = 8;
            this.txtPositionId.Text = "Mã vị trí tuyển dụng";
            // 
            // txtPositionName
            // 
            this.txtPositionName.BackColor = System.Drawing.Color.Transparent;
            this.txtPositionName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPositionName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPositionName.Enabled = false;
            this.txtPositionName.HelpText = "";
            this.txtPositionName.LabelLength = 120;
            this.txtPositionName.LabelText = "Vị trí tuyển dụng";
            this.txtPositionName.Location = new System.Drawing.Point(5, 23);
            this.txtPositionName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPositionName.Name = "txtPositionName";
            this.txtPositionName.Size = new System.Drawing.Size(306, 22);
            this.txtPositionName.TabIndex = 1;
            this.txtPositionName.Text = "Vị trí tuyển dụng";
            // 
            // txtApplicantCount
            // 
            this.txtApplicantCount.BackColor = System.Drawing.Color.Transparent;
            this.txtApplicantCount.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtApplicantCount.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtApplicantCount.Enabled = false;
            this.txtApplicantCount.HelpText = "";
            this.txtApplicantCount.LabelLength = 120;
            this.txtApplicantCount.LabelText = "Số lượng ứng tuyển";
            this.txtApplicantCount.Location = new System.Drawing.Point(5, 179);
            this.txtApplicantCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtApplicantCount.Name = "txtApplicantCount";
            this.txtApplicantCount.Size = new System.Drawing.Size(304, 22);
            this.txtApplicantCount.TabIndex = 2;
            this.txtApplicantCount.Text = "Số lượng ứng tuyển";
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.BackColor = System.Drawing.Color.Transparent;
            this.txtDepartmentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDepartmentName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDepartmentName.Enabled = false;
            this.txtDepartmentName.HelpText = "";
            this.txtDepartmentName.LabelLength = 120;
            this.txtDepartmentName.LabelText = "Phòng ban";
            this.txtDepartmentName.Location = new System.Drawing.Point(318, 23);
            this.txtDepartmentName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.Size = new System.Drawing.Size(300, 22);
            this.txtDepartmentName.TabIndex = 0;
            this.txtDepartmentName.Text = "Phòng ban";
            // 
            // dteSubmitDate
            // 
            this.dteSubmitDate.BackColor = System.Drawing.Color.Transparent;
            this.dteSubmitDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteSubmitDate.Enabled = false;
            this.dteSubmitDate.HelpText = "";
            this.dteSubmitDate.IsChanged = false;
            this.dteSubmitDate.LabelLength = 120;
            this.dteSubmitDate.LabelText = "Ngày nộp";
            this.dteSubmitDate.Location = new System.Drawing.Point(5, 205);
            this.dteSubmitDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dteSubmitDate.Name = "dteSubmitDate";
            this.dteSubmitDate.Size = new System.Drawing.Size(304, 23);
            this.dteSubmitDate.TabIndex = 12;
            this.dteSubmitDate.Text = "Ngày nộp";
            // 
            // FrmHr_Candidates_Position_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 690);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmHr_Candidates_Position_EditDetail";
            this.Text = "FrmHr_Candidates_Position_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).EndInit();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCandidate)).EndInit();
            this.grpCandidate.ResumeLayout(false);
            this.grpGeneralInfo.ResumeLayout(false);
            this.grpCandidateInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpApplication)).EndInit();
            this.grpApplication.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
