/*
 * An edit form for one skill record with two text fields, name and foreign name, bound straight to
 * the data object's table. The constructor stores the new-record flag, the parent list and the
 * record id before it builds the controls, because the later steps read those values. After
 * layout, binding and control setup, it either starts a new record or loads the existing one by
 * id. The toolbar's save-and-new button is shown and the name field is enabled only when the
 * record is new.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Skill_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom textNAME;
        private GARRERIATextCom textFOREIGNNAME;

        #region "Common"
        public FrmDm_Skill_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Skill_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // These values are set before InitializeComponent and the layout and binding calls, so
            // the later steps see the correct new-or-existing state.
            FlagNew = isnew;
            FrmParent = frm;

            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();            
            // Binding happens before the data is filled in, so the new blank record or the loaded
            // row shows up through the bound text boxes.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }
        public override void BinControls()
        {
            //Textbox Controls           
            Binding tbCODE = textNAME.Textbox.DataBindings.Add(Constants.cVALUE, DataObject.DataSet, DataObject.TableName + "." + Constants.cNAME);
            // Each text box's Value property is bound to a column path of the form
            // TableName.column in the data object's DataSet.
            Binding tbNAME = textFOREIGNNAME.Textbox.DataBindings.Add(Constants.cVALUE, DataObject.DataSet, DataObject.TableName + "." + Constants.cFOREIGNNAME);
        }

        public override void LoadData()
        {
            // The second argument to Dm_Skill is true in every mode except Choice.
            DataObject = new Dm_Skill(GARRERIAMain, Mode != EditMode.Choice);
        }

        public override void SetControls()
        {
            // Name input is forced to upper case, and both fields take their maximum length from
            // the field metadata.
            textNAME.SetCase((int)Utilities.Constants.CaseStyle.UPPER);
            textNAME.SetTextLength(DataObject.GetFieldInfo(Constants.cNAME));
            textFOREIGNNAME.SetTextLength(DataObject.GetFieldInfo(Constants.cFOREIGNNAME));
            FocusControl = textNAME;
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (FlagNew)
            {
                // Save-and-new is offered only when creating a record and is hidden when editing
                // an existing one.
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
                toolbar.SaveNewVisible = BarItemVisibility.Never;
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            //TextBox
            if (FlagNew == false)
            {
                // The name of an existing record cannot be edited and can only be set when the
                // record is new.
                textNAME.Enabled = false;
            }
            else
            {
                textNAME.Enabled = true;
            }
        }
        #endregion

        #region "Form method & func"


        public override Type GetFrmDicList(string tablename)
        {
            // Form types for related list and edit-detail forms are looked up by table name
            // through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textNAME = new GARRERIATextCom();
            this.textFOREIGNNAME = new GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(510, 48);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.textNAME);
            this.palMain.Controls.Add(this.textFOREIGNNAME);
            this.palMain.NoBorderColor = false;
            this.palMain.Size = new System.Drawing.Size(510, 224);
            // 
            // textNAME
            // 
            this.textNAME.BackColor = System.Drawing.Color.Transparent;
            this.textNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textNAME.HelpText = "";
            this.textNAME.LabelLength = 110;
            this.textNAME.LabelText = "";
            this.textNAME.Location = new System.Drawing.Point(48, 48);
            this.textNAME.Name = Constants.cNAME;
            this.textNAME.Size = new System.Drawing.Size(300, 20);
            this.textNAME.TabIndex = 0;
            // 
            // textFOREIGNNAME
            // 
            this.textFOREIGNNAME.BackColor = System.Drawing.Color.Transparent;
            this.textFOREIGNNAME.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textFOREIGNNAME.HelpText = "";
            this.textFOREIGNNAME.LabelLength = 110;
            this.textFOREIGNNAME.LabelText = "";
            this.textFOREIGNNAME.Location = new System.Drawing.Point(48, 76);
            this.textFOREIGNNAME.Name = Constants.cFOREIGNNAME;
            this.textFOREIGNNAME.Size = new System.Drawing.Size(300, 20);
            this.textFOREIGNNAME.TabIndex = 1;
            // 
            // FrmDm_Skill_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 272);
            this.Name = "FrmDm_Skill_EditDetail";
            this.Text = "Kỹ Năng";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
