/*
 * Edits one organization row held in a Dm_HR_Organization data object, through controls bound to
 * its data set. The constructor stores the caller's new-record flag, parent form, id and parent
 * node, then lays out, binds and configures the controls. It then either adds a row with NewRecord
 * or moves the binding position to the row whose id matches. BinControls, SetControls and
 * UpdateRecord all read dHrOrganization, which only LoadData assigns. UpdateRecord saves the
 * current row and reports either the deleted id or a copy of the changed row back to the parent
 * list form.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Business;
using GARRERIA.Tools;
using CastHelpers;
using CategoryLookup = GARRERIA.Base.Controls.GARRERIANameIDCom;
using FrmDm_Hr_OrganizationLibs_List = GARRERIA.Base.Business.FrmDm_Hr_Organization_List;
using FrmDm_Hrm_OrganizationLibs_ListNew = GARRERIA.Base.Business.FrmDm_Hr_Organization_List;
namespace GARRERIA.Base.Business
{
	public class FrmDm_Hr_Organization_EditDetail:FrmDataEditDetail
	{
		#region Class level declarations
		/// <summary>
		/// Container for designer components; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Id;		
		protected GARRERIA.Base.Controls.GARRERIATextCom txtOrganization_Name;		
		private GARRERIA.Base.Controls.GARRERIAComboCom cbxOrganization_Level_Type;		
		private GARRERIA.Base.Controls.GARRERIAComboCom cbxBranch_Type;		
		private GARRERIA.Base.Controls.GARRERIAComboCom cbxou_type;		
		protected GARRERIA.Base.Controls.GARRERIATextCom txtPr_Organization_Name_Other;		
		protected GARRERIA.Base.Controls.GARRERIATextCom txtPr_Organization_Name_En;		
		private GARRERIA.Base.Controls.GARRERIANumericCom txtCost;		
		private GARRERIA.Base.Controls.GARRERIACheckCom ckbDisable_Flag;		
		private GARRERIA.Base.Controls.GARRERIAComboCom cbxOrganizationDeclaration_Type_Level;		
		private GARRERIA.Base.Controls.GARRERIAComboCom cbxOrganizationAccess_Level;		
		protected GARRERIA.Base.Controls.GARRERIATextCom txtPr_OrganizationShortName;		
		protected GARRERIA.Base.Controls.GARRERIATextCom txtAccount_Id;		
		private GARRERIA.Base.Controls.GARRERIAMemoCom txtWork_Detail;		
		private GARRERIA.Base.Controls.GARRERIAMemoCom txtLocation;
		/// <summary>
		/// Typed reference to the same object as DataObject, set together with it in LoadData.
		/// </summary>
		private Dm_HR_Organization dHrOrganization;
		/// <summary>
		/// Parent node key from the caller, copied into Parent_Node and Organization_Head of each
		/// new row and used to look up its RootOrganizationId.
		/// </summary>
		private string _parentNode = string.Empty;
		#endregion
		#region Class construtors
		/// <summary>
		/// Builds the controls only; no data is bound and no row is selected.
		/// </summary>
		public FrmDm_Hr_Organization_EditDetail() : base()
		{
			InitializeComponent();
		}
		public FrmDm_Hr_Organization_EditDetail( GARRERIAMain ftsmain, GARRERIAForm frm, bool isnew, bool SaveandClose, object id, string parentNode, string condition)
			:base(ftsmain,SaveandClose,condition)
		{
			// These values are stored before InitializeComponent and the layout steps, because
			// FlagNew decides below whether a row is added or located.
			FlagNew = isnew;
			FrmParent = frm;
			IdValue = id;
			_parentNode = parentNode;
			InitializeComponent();
			//----------Lay Out data-------------
			LoadLayout();
			LayoutItems();
			
			BinControls();				
			SetControls();	
			// Keeps the save-and-new toolbar button shown.
			toolbar.SaveNewVisible = BarItemVisibility.Always;
		
            if (FlagNew)
            {
                NewRecord();
            }
			else
			{
				BindingManagerBase bmb = this.BindingContext[this.DataObject.DataSet,this.DataObject.TableName];				

				// Counts the rows before the first one whose id equals IdValue; with ids A, B, C
				// and IdValue B the count is 1. If nothing matches, count ends at Rows.Count.
				// Equals compares boxed values, so an id of another numeric type never matches.
				int count = 0;
				for(int i = 0;i<this.DataObject.DataTable.Rows.Count;i++)
				{
					if(this.DataObject.DataTable.Rows[i][this.DataObject.IdField].Equals(IdValue))
					{
						break;
					}					
					count++;
				}
				bmb.Position = count;
			}
		}
		#endregion
		#region Class method
		public override void NewRecord()
		{
			// A Cancel answer from CheckChanged leaves the form on its current row and adds
			// nothing.
			if(this.CheckChanged() != GARRERIA.Base.Forms.ChangedStatus.Cancel)
			{
				DataRow dr = DataObject.AddNew();
				dr["Parent_Node"] = _parentNode;
				dr["Organization_Head"] = _parentNode;
				// The root id is looked up from the parent node, so a new row inherits its
				// parent's root.
				dr["RootOrganizationId"] = Dm_HR_Organization.GetRootOrganizationID(GARRERIAMain, _parentNode);
				// EndEdit commits the preset values to the row before the binding manager moves
				// onto it.
				dr.EndEdit();
				BindingManagerBase bmb = this.BindingContext[this.DataObject.DataSet,this.DataObject.TableName];
				// Rows.Count is one past the last index; the currency manager keeps its position
				// inside the list, so this selects the last row, the one just added.
				bmb.Position = this.DataObject.DataTable.Rows.Count;
				UpdateInfo();	
				this.ConfigAction();
				if(FocusControl != null) FocusControl.Focus();
			}
		}
		public override void UpdateRecord()
		{
			// Pushes pending control edits into the row first, so HasChanged can see them.
			this.EndEdit();			
			// With no rows or no changes the method returns without saving or notifying the
			// parent.
			if(this.dHrOrganization.DataTable.Rows.Count > 0 && this.dHrOrganization.HasChanged())
			{				
				// A blank id, level type or branch type ends the save silently, with no message.
				if(txtOrganization_Id.Textbox.EditValue.ToString() == string.Empty || cbxOrganization_Level_Type.ComboBox.EditValue.ToString() == string.Empty || cbxBranch_Type.ComboBox.EditValue.ToString() == string.Empty)
					return;
				this.CheckFormRequire(this.palMain);
				bool bRowDeleted = false;
				object id;
				bool isNew = false;
				// The current binding position identifies the row that is saved and reported.
				BindingManagerBase bmb = this.BindingContext[this.dHrOrganization.DataSet, this.dHrOrganization.TableName];
				if(this.dHrOrganization.DataTable.Rows.Count > bmb.Position)
				{	
					// A deleted row cannot give its current values, so its id is read from the
					// Original version.
					if(this.dHrOrganization.DataTable.Rows[bmb.Position].RowState == DataRowState.Deleted)
					{
						id = this.dHrOrganization.DataTable.Rows[bmb.Position][this.dHrOrganization.IdField, DataRowVersion.Original];						
						bRowDeleted = true;
					}
					else
						id = this.dHrOrganization.DataTable.Rows[bmb.Position][this.dHrOrganization.IdField];
				}
				else
					id = this.dHrOrganization.DataTable.Rows[bmb.Position][this.dHrOrganization.IdField];
				// id and isNew are taken before UpdateData runs, so they describe the row as
				// edited, not as saved.
				if(this.dHrOrganization.DataTable.Rows.Count > bmb.Position)
				{						
					if(this.dHrOrganization.DataTable.Rows[bmb.Position].RowState == DataRowState.Added)
					{
						isNew = true;
					}
				}
				// The id typed on the form is handed to the data object before saving.
				this.dHrOrganization.Edit_Organization = txtOrganization_Id.Textbox.EditValue.ToString();
			
				this.dHrOrganization.UpdateData(bmb.Position);
				// The parent receives a row from a copy of the table, not from the table this form
				// is bound to.
				DataTable dt = this.dHrOrganization.DataTable.Copy();
				if(this.FrmParent != null)
				{
					// A deleted row is reported by its id only; a changed row is reported as a
					// whole row together with isNew.
					if(bRowDeleted)
					{						
						if(this.FrmParent as FrmDm_Hr_OrganizationLibs_List != null)
						{
							((FrmDm_Hr_OrganizationLibs_List)this.FrmParent).UpdateDeletedRecord(id);
							return;
						}

                        if (this.FrmParent as FrmDm_Hrm_OrganizationLibs_ListNew != null)
						{
							((FrmDm_Hrm_OrganizationLibs_ListNew)this.FrmParent).UpdateDeletedRecord(id);							
							return;
						}	
					}
					else
					{
						// The changed row is reported only when the copied table still has rows.
						if(dt.Rows.Count >0)
						{
							if(this.FrmParent as FrmDm_Hr_OrganizationLibs_List != null)
							{							
								((FrmDm_Hr_OrganizationLibs_List)this.FrmParent).UpdateChangeRecord(dt.Rows[bmb.Position],isNew);
								return;
							}

                            if (FrmParent as FrmDm_Hrm_OrganizationLibs_ListNew != null)
							{																
								((FrmDm_Hrm_OrganizationLibs_ListNew)this.FrmParent).UpdateChangeRecord(dt.Rows[bmb.Position],isNew);
							}
						}
					}
				}				
			}
		}
		/// <summary>
		/// Sets up a flow layout over panelmain with 5-pixel top, bottom and near margins, 5-pixel
		/// gaps and common-size alignment.
		/// </summary>
		public override void LayoutItems()
		{			
			FlowLayout flowLayout = new FlowLayout();
			flowLayout.ContainerControl = this.panelmain;
			flowLayout.TopMargin = 5;
			flowLayout.BottomMargin = 5;
			flowLayout.HorzNearMargin = 5;
			flowLayout.VGap = 5;
			flowLayout.HGap = 5;
			flowLayout.AutoLayout = true;
			flowLayout.Alignment = FlowAlignment.CommonSize; 
		}
		public override void LoadData()
		{
			// Creates the data object; dHrOrganization is the same instance cast to its own type.
			DataObject = new Dm_HR_Organization(GARRERIAMain);
			dHrOrganization = (Dm_HR_Organization)DataObject;			
		}
		public override void BinControls()
		{			
			// Each binding links a control's EditValue to a column, named as table name plus dot
			// plus column.
			this.txtOrganization_Id.Textbox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Organization_Id");
			this.txtOrganization_Name.Textbox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Organization_Name");
			this.txtPr_Organization_Name_En.Textbox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Pr_Organization_Name_En");
			this.txtPr_Organization_Name_Other.Textbox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Pr_Organization_Name_Other");
			this.txtPr_OrganizationShortName.Textbox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Pr_OrganizationShortName");
			this.txtLocation.Memo.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Location");
			this.txtWork_Detail.Memo.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Work_Detail");
			this.cbxOrganization_Level_Type.ComboBox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Organization_Level_Type");
			this.cbxBranch_Type.ComboBox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Branch_Type");
            // Bound through DataObject, which is the same instance as dHrOrganization.
            this.cbxou_type.ComboBox.DataBindings.Add("EditValue",this.DataObject.DataSet,this.DataObject.TableName + ".OU_Type");
            this.txtAccount_Id.Textbox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Account_Id");
			this.txtCost.NumericTextBox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Cost");
			this.cbxOrganizationAccess_Level.ComboBox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".OrganizationAccess_Level");
			this.ckbDisable_Flag.CheckBox.DataBindings.Add("EditValue",this.dHrOrganization.DataSet,this.dHrOrganization.TableName + ".Disable_Flag");
		}
		public override void SetControls()
		{			
			this.txtOrganization_Id.SetCase(true);
			// Text lengths are taken from the data object's field info for these columns.
			this.txtOrganization_Id.SetTextLength(this.dHrOrganization.GetFieldInfo("Organization_Id"));
			this.txtOrganization_Name.SetTextLength(this.dHrOrganization.GetFieldInfo("Organization_Name"));
			// Each combo gets a lookup source name, the data set, its value field, its display
			// field and a mode.
			this.cbxOrganization_Level_Type.Set(GARRERIAMain,"QMS_Level_List",this.dHrOrganization.DataSet,"Organization_Id","Organization_Name",GARRERIA.Base.Controls.ComboComType.NameOnly,false,GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.DataDisplay);
			this.cbxBranch_Type.Set(GARRERIAMain,"QMS_Branch",this.dHrOrganization.DataSet,"RootOrganizationId","QMS_branch_Desc",GARRERIA.Base.Controls.ComboComType.NameOnly,true,GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.DataDisplay);
			// The organization unit type combo is filled from the list returned by
			// Hr_Organization_Type.
			this.cbxou_type.Set(Hr_Organization_Type.GetOrganizationTypeList(GARRERIAMain));
			this.cbxOrganizationDeclaration_Type_Level.Set(GARRERIAMain,"Declaration_Type_Level",this.dHrOrganization.DataSet,"Declaration_Type_Level","Declaration_Type_Level_Desc",GARRERIA.Base.Controls.ComboComType.NameOnly,false,GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.DataDisplay);
			this.cbxOrganizationAccess_Level.Set(GARRERIAMain,"OrganizationAccess_Level",this.dHrOrganization.DataSet,"OrganizationAccess_Level_Id","OrganizationAccess_Level_Desc",GARRERIA.Base.Controls.ComboComType.NameOnly,false,GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.DataDisplay);
		}	
		#region Evens
		/// <summary>
		/// Both lookup handlers cast sender to CategoryLookup and send any exception to the main
		/// exception manager; GARRERIAException is caught before the general case.
		/// </summary>
		private void btnSearch_Level_Click(object sender, System.EventArgs e)
		{
			try
            {
				((CategoryLookup)sender).ProcessLookup();
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		private void btnSearch_Cal_Click(object sender, System.EventArgs e)
		{
			try
			{
				((CategoryLookup)sender).ProcessMa();
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion
		/// <summary>
		/// Only a new record may have its id typed in; for an existing record the id box is
		/// disabled, so its key cannot be changed here.
		/// </summary>
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			if(!this.FlagNew)
				this.txtOrganization_Id.Enabled = false;
			else
				this.txtOrganization_Id.Enabled = true;
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the components container before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates the controls, adds them to palMain and sets their labels, positions, sizes and
		/// tab order, with layout suspended until the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtOrganization_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.cbxOrganization_Level_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.cbxBranch_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.cbxou_type = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtPr_Organization_Name_En = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtPr_Organization_Name_Other = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.ckbDisable_Flag = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtCost = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.cbxOrganizationDeclaration_Type_Level = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.cbxOrganizationAccess_Level = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.txtPr_OrganizationShortName = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtAccount_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtLocation = new GARRERIA.Base.Controls.GARRERIAMemoCom();
			this.txtWork_Detail = new GARRERIA.Base.Controls.GARRERIAMemoCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128456), EmbeddedDataReader.ReadInt32(128460), EmbeddedDataReader.ReadInt32(128464), EmbeddedDataReader.ReadInt32(128468));
			this.toolbar.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128472), EmbeddedDataReader.ReadInt32(128476));
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = EmbeddedDataReader.ReadInt32(128480) != 0;
			this.palMain.Controls.Add(this.txtWork_Detail);
			this.palMain.Controls.Add(this.txtLocation);
			this.palMain.Controls.Add(this.txtPr_OrganizationShortName);
			this.palMain.Controls.Add(this.txtOrganization_Id);
			this.palMain.Controls.Add(this.txtAccount_Id);
			this.palMain.Controls.Add(this.txtOrganization_Name);
			this.palMain.Controls.Add(this.txtPr_Organization_Name_En);
			this.palMain.Controls.Add(this.txtPr_Organization_Name_Other);
			this.palMain.Controls.Add(this.cbxOrganization_Level_Type);
			this.palMain.Controls.Add(this.cbxou_type);
			this.palMain.Controls.Add(this.cbxBranch_Type);
			this.palMain.Controls.Add(this.cbxOrganizationAccess_Level);
			this.palMain.Controls.Add(this.cbxOrganizationDeclaration_Type_Level);
			this.palMain.Controls.Add(this.txtCost);
			this.palMain.Controls.Add(this.ckbDisable_Flag);
			this.palMain.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128484));
			this.palMain.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128488), EmbeddedDataReader.ReadInt32(128492));
			// 
			// txtOrganization_Id
			// 
			this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtOrganization_Id.CharacterCasing = (System.Windows.Forms.CharacterCasing)EmbeddedDataReader.ReadInt32(128496);
			this.txtOrganization_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtOrganization_Id.HelpText = "";
			this.txtOrganization_Id.LabelLength = EmbeddedDataReader.ReadInt32(128500);
			this.txtOrganization_Id.LabelText = StringTable.ReadInternedString(365201);
			this.txtOrganization_Id.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128504), EmbeddedDataReader.ReadInt32(128508));
			this.txtOrganization_Id.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128512));
			this.txtOrganization_Id.Name = StringTable.ReadInternedString(365232);
			this.txtOrganization_Id.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128516), EmbeddedDataReader.ReadInt32(128520));
			this.txtOrganization_Id.TabIndex = EmbeddedDataReader.ReadInt32(128524);
			this.txtOrganization_Id.Text = StringTable.ReadInternedString(365201);
			// 
			// txtOrganization_Name
			// 
			this.txtOrganization_Name.BackColor = System.Drawing.Color.Transparent;
			this.txtOrganization_Name.CharacterCasing = (System.Windows.Forms.CharacterCasing)EmbeddedDataReader.ReadInt32(128528);
			this.txtOrganization_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtOrganization_Name.HelpText = "";
			this.txtOrganization_Name.LabelLength = EmbeddedDataReader.ReadInt32(128532);
			this.txtOrganization_Name.LabelText = StringTable.ReadInternedString(365269);
			this.txtOrganization_Name.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128536), EmbeddedDataReader.ReadInt32(128540));
			this.txtOrganization_Name.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128544));
			this.txtOrganization_Name.Name = StringTable.ReadInternedString(365302);
			this.txtOrganization_Name.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128548), EmbeddedDataReader.ReadInt32(128552));
			this.txtOrganization_Name.TabIndex = EmbeddedDataReader.ReadInt32(128556);
			this.txtOrganization_Name.Text = StringTable.ReadInternedString(365269);
			// 
			// cbxOrganization_Level_Type
			// 
			this.cbxOrganization_Level_Type.BackColor = System.Drawing.Color.Transparent;
			this.cbxOrganization_Level_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cbxOrganization_Level_Type.HelpText = "";
			this.cbxOrganization_Level_Type.IsChanged = EmbeddedDataReader.ReadInt32(128560) != 0;
			this.cbxOrganization_Level_Type.LabelLength = EmbeddedDataReader.ReadInt32(128564);
			this.cbxOrganization_Level_Type.LabelText = StringTable.ReadInternedString(365343);
			this.cbxOrganization_Level_Type.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128568), EmbeddedDataReader.ReadInt32(128572));
			this.cbxOrganization_Level_Type.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128576));
			this.cbxOrganization_Level_Type.Name = StringTable.ReadInternedString(365380);
			this.cbxOrganization_Level_Type.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128580), EmbeddedDataReader.ReadInt32(128584));
			this.cbxOrganization_Level_Type.TabIndex = EmbeddedDataReader.ReadInt32(128588);
			this.cbxOrganization_Level_Type.Text = StringTable.ReadInternedString(365343);
			// 
			// cbxBranch_Type
			// 
			this.cbxBranch_Type.BackColor = System.Drawing.Color.Transparent;
			this.cbxBranch_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cbxBranch_Type.HelpText = "";
			this.cbxBranch_Type.IsChanged = EmbeddedDataReader.ReadInt32(128592) != 0;
			this.cbxBranch_Type.LabelLength = EmbeddedDataReader.ReadInt32(128596);
			this.cbxBranch_Type.LabelText = StringTable.ReadInternedString(286122);
			this.cbxBranch_Type.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128600), EmbeddedDataReader.ReadInt32(128604));
			this.cbxBranch_Type.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128608));
			this.cbxBranch_Type.Name = StringTable.ReadInternedString(365411);
			this.cbxBranch_Type.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128612), EmbeddedDataReader.ReadInt32(128616));
			this.cbxBranch_Type.TabIndex = EmbeddedDataReader.ReadInt32(128620);
			this.cbxBranch_Type.Text = StringTable.ReadInternedString(286122);
			// 
			// cbxou_type
			// 
			this.cbxou_type.BackColor = System.Drawing.Color.Transparent;
			this.cbxou_type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cbxou_type.HelpText = "";
			this.cbxou_type.IsChanged = EmbeddedDataReader.ReadInt32(128624) != 0;
			this.cbxou_type.LabelLength = EmbeddedDataReader.ReadInt32(128628);
			this.cbxou_type.LabelText = StringTable.ReadInternedString(365440);
			this.cbxou_type.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128632), EmbeddedDataReader.ReadInt32(128636));
			this.cbxou_type.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128640));
			this.cbxou_type.Name = StringTable.ReadInternedString(365461);
			this.cbxou_type.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128644), EmbeddedDataReader.ReadInt32(128648));
			this.cbxou_type.TabIndex = EmbeddedDataReader.ReadInt32(128652);
			this.cbxou_type.Text = StringTable.ReadInternedString(365440);
			// 
			// txtPr_Organization_Name_En
			// 
			this.txtPr_Organization_Name_En.BackColor = System.Drawing.Color.Transparent;
			this.txtPr_Organization_Name_En.CharacterCasing = (System.Windows.Forms.CharacterCasing)EmbeddedDataReader.ReadInt32(128656);
			this.txtPr_Organization_Name_En.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPr_Organization_Name_En.HelpText = "";
			this.txtPr_Organization_Name_En.LabelLength = EmbeddedDataReader.ReadInt32(128660);
			this.txtPr_Organization_Name_En.LabelText = StringTable.ReadInternedString(365506);
			this.txtPr_Organization_Name_En.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128664), EmbeddedDataReader.ReadInt32(128668));
			this.txtPr_Organization_Name_En.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128672));
			this.txtPr_Organization_Name_En.Name = StringTable.ReadInternedString(365533);
			this.txtPr_Organization_Name_En.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128676), EmbeddedDataReader.ReadInt32(128680));
			this.txtPr_Organization_Name_En.TabIndex = EmbeddedDataReader.ReadInt32(128684);
			this.txtPr_Organization_Name_En.Text = StringTable.ReadInternedString(365506);
			// 
			// txtPr_Organization_Name_Other
			// 
			this.txtPr_Organization_Name_Other.BackColor = System.Drawing.Color.Transparent;
			this.txtPr_Organization_Name_Other.CharacterCasing = (System.Windows.Forms.CharacterCasing)EmbeddedDataReader.ReadInt32(128688);
			this.txtPr_Organization_Name_Other.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPr_Organization_Name_Other.HelpText = "";
			this.txtPr_Organization_Name_Other.LabelLength = EmbeddedDataReader.ReadInt32(128692);
			this.txtPr_Organization_Name_Other.LabelText = StringTable.ReadInternedString(365586);
			this.txtPr_Organization_Name_Other.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128696), EmbeddedDataReader.ReadInt32(128700));
			this.txtPr_Organization_Name_Other.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128704));
			this.txtPr_Organization_Name_Other.Name = StringTable.ReadInternedString(365619);
			this.txtPr_Organization_Name_Other.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128708), EmbeddedDataReader.ReadInt32(128712));
			this.txtPr_Organization_Name_Other.TabIndex = EmbeddedDataReader.ReadInt32(128716);
			this.txtPr_Organization_Name_Other.Text = StringTable.ReadInternedString(365586);
			// 
			// ckbDisable_Flag
			// 
			this.ckbDisable_Flag.HelpText = "";
			this.ckbDisable_Flag.LabelLenght = EmbeddedDataReader.ReadInt32(128720);
			this.ckbDisable_Flag.LabelText = StringTable.ReadInternedString(92911);
			this.ckbDisable_Flag.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128724), EmbeddedDataReader.ReadInt32(128728));
			this.ckbDisable_Flag.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128732));
			this.ckbDisable_Flag.Name = StringTable.ReadInternedString(332289);
			this.ckbDisable_Flag.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128736), EmbeddedDataReader.ReadInt32(128740));
			this.ckbDisable_Flag.TabIndex = EmbeddedDataReader.ReadInt32(128744);
			this.ckbDisable_Flag.Text = StringTable.ReadInternedString(92911);
			// 
			// txtCost
			// 
			this.txtCost.HelpText = "";
			this.txtCost.IsChanged = EmbeddedDataReader.ReadInt32(128748) != 0;
			this.txtCost.LabelLength = EmbeddedDataReader.ReadInt32(128752);
			this.txtCost.LabelText = StringTable.ReadInternedString(365678);
			this.txtCost.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128756), EmbeddedDataReader.ReadInt32(128760));
			this.txtCost.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128764));
			this.txtCost.Max = new decimal(IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(128768)));
			this.txtCost.Min = new decimal(IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(128772)));
			this.txtCost.Name = StringTable.ReadInternedString(365697);
			this.txtCost.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128776), EmbeddedDataReader.ReadInt32(128780));
			this.txtCost.TabIndex = EmbeddedDataReader.ReadInt32(128784);
			this.txtCost.Text = StringTable.ReadInternedString(365678);
			// 
			// cbxOrganizationDeclaration_Type_Level
			// 
			this.cbxOrganizationDeclaration_Type_Level.BackColor = System.Drawing.Color.Transparent;
			this.cbxOrganizationDeclaration_Type_Level.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cbxOrganizationDeclaration_Type_Level.HelpText = "";
			this.cbxOrganizationDeclaration_Type_Level.IsChanged = EmbeddedDataReader.ReadInt32(128788) != 0;
			this.cbxOrganizationDeclaration_Type_Level.LabelLength = EmbeddedDataReader.ReadInt32(128792);
			this.cbxOrganizationDeclaration_Type_Level.LabelText = StringTable.ReadInternedString(365724);
			this.cbxOrganizationDeclaration_Type_Level.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128796), EmbeddedDataReader.ReadInt32(128800));
			this.cbxOrganizationDeclaration_Type_Level.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128804));
			this.cbxOrganizationDeclaration_Type_Level.Name = StringTable.ReadInternedString(365749);
			this.cbxOrganizationDeclaration_Type_Level.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128808), EmbeddedDataReader.ReadInt32(128812));
			this.cbxOrganizationDeclaration_Type_Level.TabIndex = EmbeddedDataReader.ReadInt32(128816);
			this.cbxOrganizationDeclaration_Type_Level.Text = StringTable.ReadInternedString(365724);
			// 
			// cbxOrganizationAccess_Level
			// 
			this.cbxOrganizationAccess_Level.BackColor = System.Drawing.Color.Transparent;
			this.cbxOrganizationAccess_Level.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.cbxOrganizationAccess_Level.HelpText = "";
			this.cbxOrganizationAccess_Level.IsChanged = EmbeddedDataReader.ReadInt32(128820) != 0;
			this.cbxOrganizationAccess_Level.LabelLength = EmbeddedDataReader.ReadInt32(128824);
			this.cbxOrganizationAccess_Level.LabelText = StringTable.ReadInternedString(365778);
			this.cbxOrganizationAccess_Level.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128828), EmbeddedDataReader.ReadInt32(128832));
			this.cbxOrganizationAccess_Level.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128836));
			this.cbxOrganizationAccess_Level.Name = StringTable.ReadInternedString(365809);
			this.cbxOrganizationAccess_Level.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128840), EmbeddedDataReader.ReadInt32(128844));
			this.cbxOrganizationAccess_Level.TabIndex = EmbeddedDataReader.ReadInt32(128848);
			this.cbxOrganizationAccess_Level.Text = StringTable.ReadInternedString(365778);
			// 
			// txtPr_OrganizationShortName
			// 
			this.txtPr_OrganizationShortName.BackColor = System.Drawing.Color.Transparent;
			this.txtPr_OrganizationShortName.CharacterCasing = (System.Windows.Forms.CharacterCasing)EmbeddedDataReader.ReadInt32(128852);
			this.txtPr_OrganizationShortName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPr_OrganizationShortName.HelpText = "";
			this.txtPr_OrganizationShortName.LabelLength = EmbeddedDataReader.ReadInt32(128856);
			this.txtPr_OrganizationShortName.LabelText = StringTable.ReadInternedString(365834);
			this.txtPr_OrganizationShortName.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128860), EmbeddedDataReader.ReadInt32(128864));
			this.txtPr_OrganizationShortName.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128868));
			this.txtPr_OrganizationShortName.Name = StringTable.ReadInternedString(365859);
			this.txtPr_OrganizationShortName.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128872), EmbeddedDataReader.ReadInt32(128876));
			this.txtPr_OrganizationShortName.TabIndex = EmbeddedDataReader.ReadInt32(128880);
			this.txtPr_OrganizationShortName.Text = StringTable.ReadInternedString(365834);
			// 
			// txtAccount_Id
			// 
			this.txtAccount_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtAccount_Id.CharacterCasing = (System.Windows.Forms.CharacterCasing)EmbeddedDataReader.ReadInt32(128884);
			this.txtAccount_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtAccount_Id.HelpText = "";
			this.txtAccount_Id.LabelLength = EmbeddedDataReader.ReadInt32(128888);
			this.txtAccount_Id.LabelText = StringTable.ReadInternedString(365914);
			this.txtAccount_Id.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128892), EmbeddedDataReader.ReadInt32(128896));
			this.txtAccount_Id.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(128900));
			this.txtAccount_Id.Name = StringTable.ReadInternedString(365935);
			this.txtAccount_Id.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128904), EmbeddedDataReader.ReadInt32(128908));
			this.txtAccount_Id.TabIndex = EmbeddedDataReader.ReadInt32(128912);
			this.txtAccount_Id.Text = StringTable.ReadInternedString(365914);
			// 
			// txtLocation
			// 
			this.txtLocation.CharacterCasing = (System.Windows.Forms.CharacterCasing)EmbeddedDataReader.ReadInt32(128916);
			this.txtLocation.HelpText = "";
			this.txtLocation.IsEnterBreakLine = EmbeddedDataReader.ReadInt32(128920) != 0;
			this.txtLocation.LabelLength = EmbeddedDataReader.ReadInt32(128924);
			this.txtLocation.LabelPosition = (GARRERIA.Base.Controls.Position)EmbeddedDataReader.ReadInt32(128928);
			this.txtLocation.LabelText = StringTable.ReadInternedString(365962);
			this.txtLocation.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128932), EmbeddedDataReader.ReadInt32(128936));
			this.txtLocation.Name = StringTable.ReadInternedString(365981);
			this.txtLocation.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128940), EmbeddedDataReader.ReadInt32(128944));
			this.txtLocation.TabIndex = EmbeddedDataReader.ReadInt32(128948);
			this.txtLocation.Text = StringTable.ReadInternedString(365962);
			// 
			// txtWork_Detail
			// 
			this.txtWork_Detail.CharacterCasing = (System.Windows.Forms.CharacterCasing)EmbeddedDataReader.ReadInt32(128952);
			this.txtWork_Detail.HelpText = "";
			this.txtWork_Detail.IsEnterBreakLine = EmbeddedDataReader.ReadInt32(128956) != 0;
			this.txtWork_Detail.LabelLength = EmbeddedDataReader.ReadInt32(128960);
			this.txtWork_Detail.LabelPosition = (GARRERIA.Base.Controls.Position)EmbeddedDataReader.ReadInt32(128964);
			this.txtWork_Detail.LabelText = StringTable.ReadInternedString(366026);
			this.txtWork_Detail.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(128968), EmbeddedDataReader.ReadInt32(128972));
			this.txtWork_Detail.Name = StringTable.ReadInternedString(366045);
			this.txtWork_Detail.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(128976), EmbeddedDataReader.ReadInt32(128980));
			this.txtWork_Detail.TabIndex = EmbeddedDataReader.ReadInt32(128984);
			this.txtWork_Detail.Text = StringTable.ReadInternedString(366026);
			// 
			// FrmDm_Hr_Organization_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(128988), EmbeddedDataReader.ReadSingle(128992));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(128996);
			this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(129000), EmbeddedDataReader.ReadInt32(129004));
			this.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(129008), EmbeddedDataReader.ReadInt32(129012), EmbeddedDataReader.ReadInt32(129016), EmbeddedDataReader.ReadInt32(129020));
			this.Name = StringTable.ReadInternedString(366090);
			this.Text = StringTable.ReadInternedString(366090);
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(EmbeddedDataReader.ReadInt32(129024) != 0);
			this.ResumeLayout(EmbeddedDataReader.ReadInt32(129028) != 0);
		}
		#endregion
	}
}
