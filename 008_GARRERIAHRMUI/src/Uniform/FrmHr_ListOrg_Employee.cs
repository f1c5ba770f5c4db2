/*
 * Loads employee rows into table "T" of a DataSet, keyed by EMPLOYEE_ID, by running a query text
 * from the string table with the caller's condition appended. It then binds that table to a
 * name/ID lookup control shown as a grid. On OK, the chosen ID and name are copied into the public
 * fields, and the row is found by key to read PR_ORGANIZATION_ID. Callers read those three fields
 * after the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Systems;
using System.Data;
using GARRERIA.Tools;
using Resources;

namespace GARRERIA.HRMUI.Uniform
{
	/// <summary>
	/// Dialog for choosing an employee together with the employee's organization.
	/// </summary>
	public class FrmHr_ListOrg_Employee : GARRERIAForm
	{

		private GARRERIAMain _ftsmain;
		/// <summary>
		/// These three fields start empty and hold the dialog's result only after it closes with
		/// OK.
		/// </summary>
		public string Employee_ID;
		public string Employee_Name;
		public string Pr_organization_id;
	    private DataSet dsList;
	    private string _sqlText;
		private IContainer components;
		protected GARRERIAButton btnCancel;
		protected GARRERIAButton btnOK;
		private GARRERIAGroupBox grpButtons;
		private GARRERIANameIDCom txtDisplayList;
		#region Constructor and Destructor
		public FrmHr_ListOrg_Employee(GARRERIAMain ftsmain,string condition)
		{
			this.Employee_ID = string.Empty;
			this.Employee_Name = string.Empty;
			this.Pr_organization_id = string.Empty;
            _sqlText = string.Empty;
            this._ftsmain = ftsmain;
			InitializeComponent();
		    dsList=new DataSet();
		    if (dsList.Tables.IndexOf("T") < 0)
		    {
               // The same condition is also passed to the lookup control, so both filter with it.
               _sqlText = StringTable.Get(29492) + condition;
		        DbCommand dbCommand = _ftsmain.DbMain.GetSqlStringCommand(_sqlText);
                this._ftsmain.DbMain.LoadDataSet(dbCommand, dsList, "T");
		        DataTable table = dsList.Tables["T"];
		        // The primary key is required by Rows.Find in btnOK_Click, which throws on a table
		        // without one.
		        DataColumn[] column = new DataColumn[1];
		        column[0] = dsList.Tables["T"].Columns["EMPLOYEE_ID"];
                table.PrimaryKey = column;
            }
            
            txtDisplayList.Set(_ftsmain, dsList, "T", ListType.GRID, condition);
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
            
			// Convert.ToString turns a null EditValue into an empty string, so null and empty are
			// both rejected here.
			if (Convert.ToString(this.txtDisplayList.txtID.EditValue) == string.Empty)
			{
				GARRERIAMessageBox.ShowErrorMessage(_ftsmain.ResourceManager.GetLocalizedText(StringTable.Get(29044), StringTable.Get(29099)));
				this.txtDisplayList.txtID.Focus();
				
				return;
			}
			Employee_ID = this.txtDisplayList.txtID.EditValue.ToString();
			Employee_Name = this.txtDisplayList.txtName.Text;
		    // An ID typed into the box that is not among the loaded rows gives null here.
		    var row = dsList.Tables["T"].Rows.Find(Employee_ID);
		    if (row != null)
		    {
		        Pr_organization_id = row["PR_ORGANIZATION_ID"].ToString();
		    }
		    else
		    {
		        // The dialog stays open, but Employee_ID and Employee_Name have already been
		        // overwritten.
		        GARRERIAMessageBox.ShowErrorMessage(_ftsmain.ResourceManager.GetLocalizedText(StringTable.Get(29193), StringTable.Get(29240)));
		        return;
		    }
		    this.DialogResult = DialogResult.OK;


		}

		/// <summary>
		/// Wired to btnCancel in InitializeComponent.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
            this.DialogResult = DialogResult.Cancel;
		}
		
        /// <summary>
        /// Lookup exceptions go to the exception manager, so the dialog stays open.
        /// </summary>
        private void GARRERIA_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (GARRERIAException fe)
            {
                _ftsmain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                _ftsmain.ExceptionManager.ProcessException(ex);
            }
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
        #endregion

		#region  method Win Form Designer Supported
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}       

		/// <summary>
		/// Layout values are read by index from IntConstants and StringTable.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_ListOrg_Employee));
			this.grpButtons = new GARRERIAGroupBox();
			this.btnCancel = new GARRERIAButton();
			this.btnOK = new GARRERIAButton();
			this.txtDisplayList = new GARRERIANameIDCom();
			((ISupportInitialize)(this.grpButtons)).BeginInit();
			this.grpButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpButtons
			// 
			this.grpButtons.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(13176);
			this.grpButtons.Controls.Add(this.btnCancel);
			this.grpButtons.Controls.Add(this.btnOK);
			this.grpButtons.Dock = (DockStyle)IntConstants.ReadInt(13180);
			this.grpButtons.Location = new System.Drawing.Point(IntConstants.ReadInt(13184), IntConstants.ReadInt(13188));
			this.grpButtons.Margin = new Padding(IntConstants.ReadInt(13192), IntConstants.ReadInt(13196), IntConstants.ReadInt(13200), IntConstants.ReadInt(13204));
			this.grpButtons.Name = StringTable.Get(29281);
			this.grpButtons.Size = new System.Drawing.Size(IntConstants.ReadInt(13208), IntConstants.ReadInt(13212));
			this.grpButtons.TabIndex = IntConstants.ReadInt(13216);
			this.grpButtons.Text = StringTable.Get(2543);
			// 
			// btnCancel
			// 
			this.btnCancel.HelpText = "";
			this.btnCancel.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(29298));
			this.btnCancel.Location = new System.Drawing.Point(IntConstants.ReadInt(13220), IntConstants.ReadInt(13224));
			this.btnCancel.Margin = new Padding(IntConstants.ReadInt(13228), IntConstants.ReadInt(13232), IntConstants.ReadInt(13236), IntConstants.ReadInt(13240));
			this.btnCancel.Name = StringTable.Get(29355);
			this.btnCancel.Size = new System.Drawing.Size(IntConstants.ReadInt(13244), IntConstants.ReadInt(13248));
			this.btnCancel.TabIndex = IntConstants.ReadInt(13252);
			this.btnCancel.Text = StringTable.Get(13384);
			this.btnCancel.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnOK
			// 
			this.btnOK.HelpText = "";
			this.btnOK.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(29374));
			this.btnOK.Location = new System.Drawing.Point(IntConstants.ReadInt(13256), IntConstants.ReadInt(13260));
			this.btnOK.Margin = new Padding(IntConstants.ReadInt(13264), IntConstants.ReadInt(13268), IntConstants.ReadInt(13272), IntConstants.ReadInt(13276));
			this.btnOK.Name = StringTable.Get(29423);
			this.btnOK.Size = new System.Drawing.Size(IntConstants.ReadInt(13280), IntConstants.ReadInt(13284));
			this.btnOK.TabIndex = IntConstants.ReadInt(13288);
			this.btnOK.Text = StringTable.Get(29434);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// txtDisplayList
			// 
			this.txtDisplayList.BackColor = System.Drawing.Color.Transparent;
			this.txtDisplayList.DisplayName = "";
			this.txtDisplayList.HelpText = "";
			this.txtDisplayList.IsChanged = IntConstants.ReadInt(13292) != 0;
			this.txtDisplayList.LabelText = StringTable.Get(9634);
			this.txtDisplayList.Location = new System.Drawing.Point(IntConstants.ReadInt(13296), IntConstants.ReadInt(13300));
			this.txtDisplayList.Margin = new Padding(IntConstants.ReadInt(13304), IntConstants.ReadInt(13308), IntConstants.ReadInt(13312), IntConstants.ReadInt(13316));
			this.txtDisplayList.Name = StringTable.Get(9649);
			this.txtDisplayList.Size = new System.Drawing.Size(IntConstants.ReadInt(13320), IntConstants.ReadInt(13324));
			this.txtDisplayList.TabIndex = IntConstants.ReadInt(13328);
			this.txtDisplayList.Text = StringTable.Get(9634);
			this.txtDisplayList.TextIDLength = IntConstants.ReadInt(13332);
			this.txtDisplayList.TextNameLength = IntConstants.ReadInt(13336);
			this.txtDisplayList.Lookup += new LookupEventHandler(this.GARRERIA_Lookup);
			// 
			// FrmHr_ListOrg_Employee
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(13340), IntConstants.ReadFloat(13344));
			this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(13348);
			this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(13352), IntConstants.ReadInt(13356));
			this.ControlBox = IntConstants.ReadInt(13360) != 0;
			this.Controls.Add(this.txtDisplayList);
			this.Controls.Add(this.grpButtons);
			this.FormBorderStyle = (FormBorderStyle)IntConstants.ReadInt(13364);
			this.Margin = new Padding(IntConstants.ReadInt(13368), IntConstants.ReadInt(13372), IntConstants.ReadInt(13376), IntConstants.ReadInt(13380));
			this.Name = StringTable.Get(29447);
			this.StartPosition = (FormStartPosition)IntConstants.ReadInt(13384);
			this.Text = StringTable.Get(12450);
			((ISupportInitialize)(this.grpButtons)).EndInit();
			this.grpButtons.ResumeLayout(IntConstants.ReadInt(13388) != 0);
			this.ResumeLayout(IntConstants.ReadInt(13392) != 0);
		}
		#endregion
	}
}
