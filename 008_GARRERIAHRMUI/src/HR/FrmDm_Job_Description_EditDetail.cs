/*
 * Edits one job description record in a data-bound form. The constructor stores the new/edit flag,
 * parent list form and record id, builds and binds the controls, then either starts a new record
 * or loads the stored one by id before setting up the lookup controls. LoadData creates the
 * business object that owns the DataSet, and BinControls ties each control's EditValue to a column
 * of that object's table, so DataObject must exist before binding. The two handlers for the
 * description-code control commit a changed value into the current row through the BindingContext.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Job_Description_EditDetail : FrmDataEditDetail
    {
        #region private - public property and variable

        public HRMBusiness.HR.Dm_Job_Description mDm_Job_Description;
        string mWorking_Time = string.Empty;
        #endregion private - public property and variable

        #region constructor
        public FrmDm_Job_Description_EditDetail(Base.Systems.GARRERIAMain ftsmain, Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew and IdValue are set first because the branch below reads them to choose
            // between NewRecord and LoadDataByID.
            this.FlagNew = isnew;
            this.FrmParent = (Base.Forms.GARRERIAForm)frm;
            this.IdValue = id;

            // The designer controls must exist before BinControls adds bindings to them.
            InitializeComponent();
            BinControls();
            this.LayoutItems();
            LoadLayout();

            if (this.FlagNew)
            {
                NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }

            // SetControls runs after the record is ready, and passes mFlagNew into both controls'
            // Set calls.
            SetControls();
        }
        #endregion constructor

        #region class function

        public override void LoadData()
        {
            // The business object receives IsloadDetail and is cast once into mDm_Job_Description
            // for typed access.
            this.DataObject = new HRMBusiness.HR.Dm_Job_Description(GARRERIAMain, this.IsloadDetail);
            mDm_Job_Description = (HRMBusiness.HR.Dm_Job_Description)this.DataObject;

            // ToString throws if the Working_Time entry is null.
            mWorking_Time = GARRERIAMain.SystemVars[Variable.SystemVariable.Working_Time].ToString();
        }


        /// <summary>
        /// hiển thị dữ liệu  lên form
        /// </summary>
        public override void SetControls()
        {
            txtJob_Group_ID.Set(GARRERIAMain, Variable.HRMTableName.Dm_Job_Group, DataObject.DataSet, Variable.HRMViewName.VHRM_Dm_Job_Group, "Job_Group_ID", ComboComType.NameOnly, (mFlagNew));

            txtDm_Job_Description_ID.Set(GARRERIAMain, DataObject.DataSet, Variable.HRMViewName.VHRM_Dm_Job_Description, ListType.GRID, mFlagNew);


        }
        /// <summary>
        /// hiển thị dữ liệu  lên form
        /// </summary>
        public override void BinControls()
        {
            // Each binding path is TableName plus a column, so a TableName of Dm_Job_Description
            // gives Dm_Job_Description.Job_Group_ID.
            txtJob_Group_ID.ComboBox.DataBindings.Add(Variable.FieldName.EditValue, DataObject.DataSet, DataObject.TableName + "." + "Job_Group_ID");

            txtDm_Job_Description_ID.txtID.DataBindings.Add(Variable.FieldName.EditValue, DataObject.DataSet, DataObject.TableName + "." + "Dm_Job_Description_ID");
            txtJob_Description_Eng.Memo.DataBindings.Add(Variable.FieldName.EditValue, DataObject.DataSet, DataObject.TableName + "." + "Job_Description_Eng");
            txtJob_Description_Vi.Memo.DataBindings.Add(Variable.FieldName.EditValue, DataObject.DataSet, DataObject.TableName + "." + "Job_Description_Vi");
            // Only Inactive takes its column name from a shared constant; the other columns are
            // literals.
            txtInactive.CheckBox.DataBindings.Add(Variable.FieldName.EditValue, DataObject.DataSet, DataObject.TableName + "." + Variable.FieldName.Inactive);

        }

        /// <summary>
        /// Lấy về class form danh sách
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // List forms are resolved through the shared dictionary lookup, while detail forms
            // below use the HRM-specific one.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Lấy về class form chi tiết
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion class function

        #region Fct control ListEditBox - NameIDCom
        /// <summary>
        /// ListEditBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Off_Duty_ID_Lookup(object sender, EventArgs e)
        {
            // Both catch branches hand the error to the shared ExceptionManager, so a failure is
            // reported instead of escaping the event handler.
            try
            {
                ((NameIDCom)sender).ProcessLookup();

                // Only a value the control reports as changed is committed.
                if (((NameIDCom)sender).IsChanged)
                {
                    // EndCurrentEdit pushes the pending edit from the bound controls into the
                    // current row of DataObject's table.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        ///  NameIDCom
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Off_Duty_ID_Leave(object sender, EventArgs e)
        {
            // Same commit pattern as the lookup handler, but on leaving the control the typed code
            // is resolved through ProcessMa.
            try
            {
                ((NameIDCom)sender).ProcessMa();

                if (((NameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }

            }
            catch (Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion Fct control ListEditBox - NameIDCom
    }
}
