/*
 * Edits a candidate's position record. The form creates a Hr_Candidates_Position data object and
 * binds the position, department and candidate id controls to columns of its table. It then fills
 * the two combos and keeps the department in step with the chosen position. The constructor runs
 * LoadData before LoadLayout, BinControls and SetControls, because binding and combo setup read
 * DataObject and _Candidates_Position, which only LoadData assigns. The candidate id and
 * department controls are disabled, so the position combo is the editable field, and changing it
 * rewrites the department.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Customization;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Rec_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Refers to the same object as DataObject once LoadData has created it; null before that.
        /// </summary>
        private Hr_Candidates_Position _Candidates_Position = null;
        private string _Candidate_Id= string.Empty;
        private string _Candidate_Name = string.Empty;

        /// <summary>
        /// Only builds the controls; no data object is created here, so BinControls and SetControls
        /// would have nothing to read.
        /// </summary>
        public FrmHr_Candidates_Rec_EditDetail()
        {
            InitializeComponent();
        }

        public FrmHr_Candidates_Rec_EditDetail(GARRERIAMain ftsmain, string candidate_id) : base(ftsmain, IntConstants.ReadInt(396360) != 0,
            StringTable.Get(993387))
        {
            FlagNew = IntConstants.ReadInt(396364) != 0;
            FrmParent = BaseFormHolder.Form;
            IdValue = ObjectHolder.Value;
            // Stored before LoadData so the id is available for the load filter and for the
            // read-only text box.
            _Candidate_Id = candidate_id;
            InitializeComponent();
            LoadData();
            LoadLayout();
            BinControls();
            SetControls();
        }

        public string Mcandidate_id
        {
            get
            {
                return _Candidate_Id;
            }

            set
            {
                _Candidate_Id = value;
            }
        }

        public override void BinControls()
        {
            // Each binding names a column of DataObject's table, so that table must contain
            // Position_id, Department_id and Candidates_ID.
            Binding b = ctlPosition.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Position_id");
            Binding b2 = ctlDepartment.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Department_id");
            Binding b3 = ctlEmployee_id.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Candidates_ID");
        }
        public override void LoadData()
        {
            // On the first call only the data object is created; the branch that filters and loads
            // rows for the candidate runs on a later call.
            if(_Candidates_Position==null)
            { 
            DataObject = new Hr_Candidates_Position(GARRERIAMain, IntConstants.ReadInt(396180) != 0);
            _Candidates_Position = (Hr_Candidates_Position)DataObject;
            }
            else
            { 
                _Candidates_Position.Candidates_ID  = _Candidate_Id;
                // Single quotes in the id are doubled so the quoted filter value stays intact,
                // e.g. id ab'c gives ='ab''c'.
                _Candidates_Position.Condittion = String.Format("{0}='{1}'",Constant.Hr_Candidates.COL_CANDIDATE_ID, (_Candidate_Id ?? string.Empty).Replace("'", "''"));
                _Candidates_Position.LoadData();
                // With no matching row a blank one is added, giving the bound controls a row to
                // edit.
                if (_Candidates_Position.DataTable.Rows.Count == 0)
                { 
                    DataRow newrow = _Candidates_Position.AddNew();
                }
                else
                { 
                // Any non-empty isOpen value in the first row disables the position combo.
                if (_Candidates_Position.DataTable.Rows[0]["isOpen"].ToString()!=string.Empty)
                { 
                    ctlPosition.ComboBox.Enabled = false;
                }
            }
            }
           
        }

        public override void SetControls()
        {
            ctlPosition.Set(GARRERIAMain, "vHr_POsition", _Candidates_Position.DataSet, "Position_id", "Position_name", ComboComType.NameOnly, false);
            ctlDepartment.Set(GARRERIAMain, "vHr_department", _Candidates_Position .DataSet, "department_id", "department_name", ComboComType.NameOnly, false);
            ctlEmployee_id.Textbox.EditValue = _Candidate_Id;
            ctlEmployee_id.Enabled = false;
            ctlDepartment.Enabled = false;
            
            FocusControl = ctlPosition;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // A new record hides Save and Close; an existing one hides Save and New.
            if (FlagNew)
            { 
            toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            { 
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
      
        public override void UpdateInfo()
        {
            base.UpdateInfo();
        }
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        private void ctlPosition_ComboChange(object sender, EventArgs e)
        {
            // A null or blank selection leaves the department unchanged, since Convert.ToString
            // returns an empty string for null. Otherwise the department is looked up from the
            // trimmed position id.
            if (Convert.ToString(ctlPosition.ComboBox.EditValue).Trim() != string.Empty)
            {
                ctlDepartment.ComboBox.EditValue = _Candidates_Position.GetPosition(ctlPosition.ComboBox.EditValue.ToString().Trim()); 
            }
        }
    }
}
