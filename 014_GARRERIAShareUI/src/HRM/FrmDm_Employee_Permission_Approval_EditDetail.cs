/*
 * Provides the detail editor for one permission approval record, whose controls are bound to
 * columns of the business object's DataSet table. The data constructor stores the new-record flag,
 * parent list and ID, builds and lays out the controls, binds them, fills the combo and lookups,
 * then starts either a blank record or the one loaded by ID. LoadData creates the business object
 * once and keeps a typed reference to it in Policy. The event handlers fill the parent name after
 * leaving the parent ID, and commit bound values after a lookup changes them.
 */
using System.Windows.Forms;

using System.ComponentModel;

using System.Data;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareBusiness;

using DevExpress.XtraEditors;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;


namespace GARRERIA.ShareUI.HRM
{
	public partial class FrmDm_Employee_Permission_Approval_EditDetail : FrmDataEditDetail
	{
		#region [Fields]
		/// <summary>
		/// Typed alias of DataObject, assigned only in LoadData; the Leave handler calls through
		/// it, so LoadData must have run first.
		/// </summary>
		private Dm_Employee_Permission_Approval Policy = null;
		#endregion

		#region [Contructor]
		public FrmDm_Employee_Permission_Approval_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Employee_Permission_Approval_EditDetail(GARRERIAMain ftsmain,FrmDataList frm, bool isnew, bool SaveandClose, object id,string condition):
			base(ftsmain,SaveandClose,condition)
		{
			// These are set before binding and loading because the branch below reads FlagNew and
			// the load reads IdValue.
			FlagNew= isnew;
			FrmParent= frm;
			IdValue= id;
            InitializeComponent();
            

			base.LoadLayout();
			this.LayoutItems();

			// Binding needs the controls from InitializeComponent and a DataObject whose DataSet
			// already holds the table.
			BinControls();
			SetControls();

			if (FlagNew)
			{
                NewRecord();
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
               
            }
		}
		#endregion
       
        public override void LoadData()
		{
			// Later calls keep the existing object and its DataSet, so existing bindings stay
			// valid.
			if (DataObject == null)
            {
				// The flag is true for any nonzero config value; for example, 0 gives false.
				DataObject= new Dm_Employee_Permission_Approval(GARRERIAMain, (AppConfig.GetInt32(AppConfigConst.EMPLOYEE_PERMISSION_APPROVE) != 0));
				Policy = (Dm_Employee_Permission_Approval)DataObject;
			}
		}
		
		//Bind du lieu vao control
		public override void BinControls()
		{
            txtPR_ORGANIZATION_ID.txtID.DataBindings.Add(GARRERIAConst.EDIT_VALUE_PROP, DataObject.DataSet, DataObject.TableName + "." + "PR_ORGANIZATION_ID");
            txtORGANIZATION_PARENT_NAME.Textbox.DataBindings.Add(GARRERIAConst.EDIT_VALUE_PROP, DataObject.DataSet, DataObject.TableName + "." + "ORGANIZATION_PARENT_NAME");
            cboTYPE_APPROVAL_ID.ComboBox.DataBindings.Add(GARRERIAConst.EDIT_VALUE_PROP, DataObject.DataSet, DataObject.TableName + "." + "TYPE_APPROVAL_ID");
            txtORGANIZATION_CHILD_NAME.txtID.DataBindings.Add(GARRERIAConst.EDIT_VALUE_PROP, DataObject.DataSet, DataObject.TableName + "." + "ORGANIZATION_CHILD_NAME");
            txtNOTE.Textbox.DataBindings.Add(GARRERIAConst.EDIT_VALUE_PROP, DataObject.DataSet, DataObject.TableName + "." + "NOTE");
            chkACTIVE.CheckBox.DataBindings.Add(GARRERIAConst.EDIT_VALUE_PROP, DataObject.DataSet, DataObject.TableName + "." + "ACTIVE");
            
        }
		
		//Set cac control dac biet, neu co
		public override void SetControls()
		{
            cboTYPE_APPROVAL_ID.Set(Dm_Type_Premission_Approval.GetTypePremissionApproval(GARRERIAMain));
            // Each lookup's last argument is true only when its config value is nonzero.
            txtPR_ORGANIZATION_ID.Set(GARRERIAMain, DataObject.DataSet, DataObject.TableName + "." + "PR_ORGANIZATION_ID", (AppConfig.GetInt32(AppConfigConst.PR_ORGANIZATION_ID) != 0));
            txtORGANIZATION_CHILD_NAME.Set(GARRERIAMain, DataObject.DataSet, DataObject.TableName + "." + "PR_ORGANIZATION_ID", (AppConfig.GetInt32(AppConfigConst.ORGANIZATION_CHILD_NAME) != 0));
        }

        private void txtPR_ORGANIZATION_ID_Leave(object sender, System.EventArgs e)
        {
            // Resolves the typed ID to a name through Policy and writes it into the disabled
            // parent name box.
            txtORGANIZATION_PARENT_NAME.Textbox.Text = Policy.Get_PR_ORGANIZATION_ID(txtPR_ORGANIZATION_ID.txtID.Text);
        }
        public override System.Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}
		
		private void txtPR_ORGANIZATION_ID_Lookup(object sender, System.EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();
				// Committing only on change pushes the looked-up value into the current row;
				// unchanged lookups leave the edit open.
				if (((GARRERIANameIDCom)sender).IsChanged)
				{
					BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
				}
			}
			catch (System.Exception ex)
			{
                // Errors go to the main exception manager instead of escaping the event handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
		}

        private void txtORGANIZATION_CHILD_NAME_Lookup(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                // Same commit rule as the parent lookup.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
