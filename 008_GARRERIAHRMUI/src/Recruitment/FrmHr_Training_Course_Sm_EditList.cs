/*
 * Shows the rows of a Hr_Training_Course_Sm data object in an editable grid on a WinForms form.
 * The runtime constructor names the form, builds the designer parts, and then runs LoadData,
 * LoadLayout and ConfigGrid in that order. LoadData creates the data object on its first call and
 * reloads that object on later calls. BindGrid gives each field a column type, then binds the
 * data.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Training_Course_Sm_EditList : FrmDataEditList
    {
        #region Variable

        /// <summary>
        /// Typed reference to the same object as DataObject, set only when LoadData creates it;
        /// LoadData's reload branch goes through this field.
        /// </summary>
        public Hr_Training_Course_Sm mHr_Training_Course_Sm;

        private IContainer components;

        #endregion

        #region Init

        /// <summary>
        /// Builds only the designer parts; DataObject stays unset and no data is loaded.
        /// </summary>
        public FrmHr_Training_Course_Sm_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Training_Course_Sm_EditList(GARRERIAMain garreriaMain)
            : base(garreriaMain)
        {
            Name = "frmHr_Training_Course_Sm";

            InitializeComponent();
            // LoadData runs first so that DataObject exists before the layout and grid steps.
            LoadData();
            LoadLayout();
            ConfigGrid();
        }

        public override void LoadData()
        {
            // The first call creates the object and returns without calling its LoadData; every
            // later call reloads through mHr_Training_Course_Sm.
            if (DataObject == null)
            {
                DataObject = new Hr_Training_Course_Sm(GARRERIAMain, true);
                mHr_Training_Course_Sm = (Hr_Training_Course_Sm)DataObject;
                return;
            }
            mHr_Training_Course_Sm.LoadData();
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Ho_Ten"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Ma_Nv"), true, false);
            // The Ten_Phong column becomes a check-list combo whose items come from the
            // Hr_Company_Sm table in the same DataSet, using the Ten_Phong and Bo_Phan_Id columns.
            grid.SetComboCheckList(DataObject.GetFieldInfo("Ten_Phong"),
                                                 DataObject.DataSet.Tables["Hr_Company_Sm"],
                                                 "Ten_Phong",
                                                 "Bo_Phan_Id",
                                                 GARRERIA.Base.Controls.ComboComType.NameOnly,
                                                 true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Ten_Loai_Khoa_Hoc"),
                                                   Hr_Training_Course_Sm.GetListCourseType(GARRERIAMain),
                                                   false);

            // Unlike the name and code columns above, these ID columns are set with both flags
            // false.
            grid.SetTextColumn(DataObject.GetFieldInfo("BO_PHAN_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NHAN_VIEN_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LOAI_KHOA_HOC_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_KHOA_HOC_SM_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("HR_KHOA_HOC_SM_GT_ID"), false, false);

            grid.SetNumberColumn(DataObject.GetFieldInfo("Nam"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("LOP_HOC_THUC_TE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("SO_BUOI_HOC"));

            grid.SetDateColumn(DataObject.GetFieldInfo("TU_NGAY"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DEN_NGAY"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("NGAY_HIEU_LUC"), "", "");

            grid.SetCheckColumn(DataObject.GetFieldInfo("HIEU_LUC"));

            grid.SetTextColumn(DataObject.GetFieldInfo("GHI_CHU"), false, false);

            // Runs after every column has been configured.
            grid.BindData();
        }

        #endregion

        #region Method

        /// <summary>
        /// Releases the designer container before the base form disposes.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1419, 752);
            this.Text = "Khoá học SM";
        }

        #endregion
    }
}
