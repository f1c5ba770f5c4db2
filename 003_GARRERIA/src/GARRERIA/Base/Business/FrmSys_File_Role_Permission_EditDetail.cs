/*
 * Edits one role's file-permission record. The editors are bound to columns of the data object's
 * table, the toolbar and the role code field are switched between new and edit mode, and the
 * create-folder field can be filled from a folder picker. The constructor stores the flags, builds
 * the controls, runs the layout, binding and control setup, and then either starts a new record or
 * loads the one matching the id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.Data.Helpers;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Popup;
using GARRERIA.Tools;


namespace GARRERIA.Base.Business
{
    public partial class FrmSys_File_Role_Permission_EditDetail: GARRERIA.Base.Forms.FrmDataEditDetail_Layout
    {        
        public FrmSys_File_Role_Permission_EditDetail()
        {
            InitializeComponent();
            
        }
        public FrmSys_File_Role_Permission_EditDetail(GARRERIAMain ftsmain, FrmDataList_Layout frm, bool isnew,bool SaveandClose,object id,string condition): 
            base(ftsmain,SaveandClose,condition)
        {
            // The new flag, parent form and id are set before InitializeComponent and the setup
            // calls so those steps can see whether the record is new. The record is loaded only
            // after the bindings exist, so its values show up in the editors.
            this.FlagNew = isnew;
            this.FrmParent = frm;            
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #region " Binding Control "
        
        /// <summary>
        /// Each binding path is the table name plus "." plus the column, so a table named T binds
        /// the role code box to "T.Role_Code". Text editors bind Text and checkboxes bind
        /// EditValue. DataObject must already hold its DataSet and TableName when this runs.
        /// </summary>
        public override void BinControls()
        {
							((Control)textCom_Role_Code.Textbox).DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Role_Code");
							((Control)textCom_Role_Name.Textbox).DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Role_Name");
							((Control)textCom_Server_File_Folder.Textbox).DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Server_File_Folder");
							((Control)checkCom_Publish.CheckBox).DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Publish");
							((Control)textCom_Create_Folder.Textbox).DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Create_Folder");
							((Control)checkCom_Edit_All_File.CheckBox).DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Edit_All_File");
							((Control)checkCom_Edit_Own_File.CheckBox).DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Edit_Own_File");
							((Control)checkCom_Read_All_File.CheckBox).DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Read_All_File");
							((Control)checkCom_Download.CheckBox).DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Download");
							((Control)checkCom_Can_Approve.CheckBox).DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "Can_Approve");
		}
        
        #endregion

        #region " Event Handlers "        
        #endregion

        #region " Complex Methods "
        /// <summary>
        /// Replaces DataObject with a new Sys_File_Role_Permission built with the current new/edit
        /// flag.
        /// </summary>
        public override void LoadData()
        {
            // Get Object
            this.DataObject = new Sys_File_Role_Permission(base.GARRERIAMain,this.FlagNew);            
        }       
        public override void SetControls()
        {
            textCom_Role_Code.SetCase(true);
            // The role code editor is the control named as the one to focus.
            this.FocusControl = textCom_Role_Code;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)//init the buttons, and overcall it for special toolbar features
        {
            base.LoadLayout(ftsmain);            
            // The save-and-new toolbar item is hidden for a new record and shown when editing an
            // existing one.
            if (FlagNew)
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
        }        
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The role code can be edited only on a new record, so an existing record's code
            // cannot change.
            if (FlagNew)
            {
				textCom_Role_Code.Enabled = true;
            }
            else //editing
            {
				textCom_Role_Code.Enabled = false;
            }                      
        }
        #endregion
        
        private void button_Create_Folder_Click(object sender, EventArgs e)
        {
            FrmSys_Server_Folder_List f = new FrmSys_Server_Folder_List(this.GARRERIAMain);
            DialogResult r = f.ShowDialog(this);
            // The create-folder editor takes the dialog's SelectedFolders only when it closes with
            // OK; otherwise it keeps its value.
            if (f.DialogResult == DialogResult.OK)
            {
                textCom_Create_Folder.Textbox.EditValue = f.SelectedFolders;
            }
        }
    }    
}
