/*
 * A WinForms dialog for creating or editing one training-content record. The full constructor
 * records the new/edit state, lays out the controls and binds each one to a column of the business
 * object's table. It then sets field lengths and lookup combos, and either starts a blank record
 * or loads the row for the given id. DataObject must already exist before BinControls runs, since
 * every binding and setting reads its DataSet, TableName or field info.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hr_Content_Training_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Never set here, so it keeps its default; LoadData passes it unchanged to the business
        /// object constructor.
        /// </summary>
        private bool TableCreatedExist;
        /// <summary>
        /// Passed as the last argument to Set for both lookup combos in SetControls.
        /// </summary>
        private bool AllowToCreateType;
        private GARRERIA.Base.Controls.GARRERIATextCom ctrlCode;
        private GARRERIA.Base.Controls.GARRERIATextCom ctrlName;
        private GARRERIA.Base.Controls.GARRERIACheckCom ctrlIsRequired;
        private GARRERIA.Base.Controls.GARRERIATextCom ctrlDescription;
        private GARRERIA.Base.Controls.GARRERIAComboCom ctrlStatusId;
        private GARRERIA.Base.Controls.GARRERIAComboCom ctrlType_Content_Id;
        private GARRERIA.Base.Controls.GARRERIATextCom ctrlTitle;

        public FrmDm_Hr_Content_Training_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned first because later steps read them: the
        /// final branch picks NewRecord or LoadDataByID from FlagNew, and the load uses IdValue.
        /// </summary>
        public FrmDm_Hr_Content_Training_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // Fills DataObject.DataSet with the row for IdValue, which the controls bound in
                // BinControls then display.
                DataObject.LoadDataByID(IdValue);
            }
        }
        /// <summary>
        /// Each binding path is "TableName.Column" against the shared DataSet, so the column names
        /// here must match the table's columns exactly.
        /// </summary>
        public override void BinControls()
        {
            Binding BindingctrlCode;
            BindingctrlCode = ctrlCode.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Code");

            Binding BindingctrlName;
            BindingctrlName = ctrlName.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Name");

            Binding BindingctrlTitle;
            BindingctrlTitle = ctrlTitle.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Title");

            Binding BindingctrlStatusId;
            BindingctrlStatusId = ctrlStatusId.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "StatusId");

            Binding BindingctrlDescription;
            BindingctrlDescription = ctrlDescription.Textbox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Description");
            Binding BindingctrlType_Content_Id;
            BindingctrlType_Content_Id = ctrlType_Content_Id.ComboBox.DataBindings.Add("Text", DataObject.DataSet, DataObject.TableName + "." + "Type_Content_Id");

            Binding BindingctrlIsRequired;
            // The checkbox binds EditValue instead of Text, so it carries the column value rather
            // than a caption.
            BindingctrlIsRequired = ctrlIsRequired.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + "IsRequired");





        }

        /// <summary>
        /// Creates the business object that holds the DataSet and field info the rest of the form
        /// uses.
        /// </summary>
        public override void LoadData()
        {
            //tao DataObject
            DataObject = new GARRERIA.ShareBusiness.HR.Dm_Hr_Content_Training(this.GARRERIAMain, TableCreatedExist);
        }

        /// <summary>
        /// Code, Name and Title take their length limits from the table's field info, while
        /// Description gets none. Both combos list their lookup by Name only.
        /// </summary>
        public override void SetControls()
        {
            ctrlCode.SetCase(true);
            ctrlCode.SetTextLength(DataObject.GetFieldInfo("Code"));
            ctrlName.SetTextLength(DataObject.GetFieldInfo("Name"));
            ctrlStatusId.Set(GARRERIAMain, "StatusId", DataObject.DataSet, "StatusId", "Name", GARRERIA.Base.Controls.ComboComType.NameOnly, AllowToCreateType);
            ctrlType_Content_Id.Set(GARRERIAMain, "Type_Content_Id", DataObject.DataSet, "Type_Content_Id", "Name", GARRERIA.Base.Controls.ComboComType.NameOnly, AllowToCreateType);
            ctrlTitle.SetTextLength(DataObject.GetFieldInfo("Title"));

            // Runs after the bindings are made but before NewRecord or the load in the
            // constructor.
            ctrlIsRequired.CheckBox.EditValue = true;
            FocusControl = ctrlCode;

        }
        /// <summary>
        /// Save-and-new is shown only when creating, so a save on an existing record cannot start a
        /// fresh one from the same dialog.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        /// <summary>
        /// Once a record exists, its Code is locked; it can be entered only while the record is
        /// new.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
            {
                ctrlCode.Enabled = false;
            }
            else
            {
                ctrlCode.Enabled = true;
            }
        }

        /// <summary>
        /// Resolves the list form type for a table name through Common.GetTypeDic; the next method
        /// does the same for the edit form.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return (Common.GetTypeDic.GetTypeList(tablename));
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return (Common.GetTypeDic.GetTypeEditDetail(tablename));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are stacked 26 pixels apart from y=12. Tab order runs Code, Name, Title,
        /// Content type, Status, Description, Required.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctrlName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctrlIsRequired = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.ctrlStatusId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ctrlDescription = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ctrlType_Content_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.ctrlTitle = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(504, 30);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.ctrlTitle);
            this.palMain.Controls.Add(this.ctrlType_Content_Id);
            this.palMain.Controls.Add(this.ctrlDescription);
            this.palMain.Controls.Add(this.ctrlStatusId);
            this.palMain.Controls.Add(this.ctrlIsRequired);
            this.palMain.Controls.Add(this.ctrlCode);
            this.palMain.Controls.Add(this.ctrlName);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(504, 206);
            // 
            // ctrlCode
            // 
            this.ctrlCode.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctrlCode.HelpText = "";
            this.ctrlCode.LabelLength = 120;
            this.ctrlCode.LabelText = "Code";
            this.ctrlCode.Location = new System.Drawing.Point(12, 12);
            this.ctrlCode.Name = "ctrlCode";
            this.ctrlCode.Size = new System.Drawing.Size(300, 20);
            this.ctrlCode.TabIndex = 0;
            this.ctrlCode.Text = "Code";
            // 
            // ctrlName
            // 
            this.ctrlName.BackColor = System.Drawing.Color.Transparent;
            this.ctrlName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctrlName.HelpText = "";
            this.ctrlName.LabelLength = 120;
            this.ctrlName.LabelText = "Name";
            this.ctrlName.Location = new System.Drawing.Point(12, 38);
            this.ctrlName.Name = "ctrlName";
            this.ctrlName.Size = new System.Drawing.Size(480, 20);
            this.ctrlName.TabIndex = 1;
            this.ctrlName.Text = "Name";
            // 
            // ctrlIsRequired
            // 
            this.ctrlIsRequired.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIsRequired.HelpText = "";
            this.ctrlIsRequired.LabelLenght = 120;
            this.ctrlIsRequired.LabelText = "Required";
            this.ctrlIsRequired.Location = new System.Drawing.Point(12, 168);
            this.ctrlIsRequired.Name = "ctrlIsRequired";
            this.ctrlIsRequired.Size = new System.Drawing.Size(200, 20);
            this.ctrlIsRequired.TabIndex = 6;
            this.ctrlIsRequired.Text = "Required";
            // 
            // ctrlStatusId
            // 
            this.ctrlStatusId.BackColor = System.Drawing.Color.Transparent;
            this.ctrlStatusId.HelpText = "";
            this.ctrlStatusId.IsChanged = false;
            this.ctrlStatusId.LabelLength = 120;
            this.ctrlStatusId.LabelText = "Status";
            this.ctrlStatusId.Location = new System.Drawing.Point(12, 116);
            this.ctrlStatusId.Name = "ctrlStatusId";
            this.ctrlStatusId.Size = new System.Drawing.Size(300, 20);
            this.ctrlStatusId.TabIndex = 4;
            this.ctrlStatusId.Text = "Status";
            // 
            // ctrlDescription
            // 
            this.ctrlDescription.BackColor = System.Drawing.Color.Transparent;
            this.ctrlDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctrlDescription.HelpText = "";
            this.ctrlDescription.LabelLength = 120;
            this.ctrlDescription.LabelText = "Description";
            this.ctrlDescription.Location = new System.Drawing.Point(12, 142);
            this.ctrlDescription.Name = "ctrlDescription";
            this.ctrlDescription.Size = new System.Drawing.Size(480, 20);
            this.ctrlDescription.TabIndex = 5;
            this.ctrlDescription.Text = "Description";
            // 
            // ctrlType_Content_Id
            // 
            this.ctrlType_Content_Id.BackColor = System.Drawing.Color.Transparent;
            this.ctrlType_Content_Id.HelpText = "";
            this.ctrlType_Content_Id.IsChanged = false;
            this.ctrlType_Content_Id.LabelLength = 120;
            this.ctrlType_Content_Id.LabelText = "Content type";
            this.ctrlType_Content_Id.Location = new System.Drawing.Point(12, 90);
            this.ctrlType_Content_Id.Name = "ctrlType_Content_Id";
            this.ctrlType_Content_Id.Size = new System.Drawing.Size(300, 20);
            this.ctrlType_Content_Id.TabIndex = 3;
            this.ctrlType_Content_Id.Text = "Content type";
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.BackColor = System.Drawing.Color.Transparent;
            this.ctrlTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctrlTitle.HelpText = "";
            this.ctrlTitle.LabelLength = 120;
            this.ctrlTitle.LabelText = "Title";
            this.ctrlTitle.Location = new System.Drawing.Point(12, 64);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(480, 20);
            this.ctrlTitle.TabIndex = 2;
            this.ctrlTitle.Text = "Title";
            // 
            // FrmDm_Hr_Content_Training_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 236);
            this.Name = "FrmDm_Hr_Content_Training_EditDetail";
            this.Text = "Training content";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
