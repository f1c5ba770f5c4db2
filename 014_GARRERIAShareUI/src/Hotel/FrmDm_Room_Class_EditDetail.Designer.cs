using System;
using GARRERIA.Base.Layout;

namespace GARRERIA.ShareUI.Hotel
{
    public class FrmDm_Room_Class_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRoomClassName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRoomClassId;
        private GARRERIA.Base.Controls.GARRERIANumericCom numPax;
        private GARRERIA.Base.Controls.GARRERIAColorCom clrRoom_Class_Color;
        public FrmDm_Room_Class_EditDetail()
        {
            InitializeComponent();
        }

        #region "***  MOUDLE CODE  ***"
        public FrmDm_Room_Class_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, Boolean isnew, Boolean SaveandClose, object id, string condition) :
            base(ftsmain, SaveandClose, condition)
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
                NewRecord(); // New record
            }
            else
            {
                DataObject.LoadDataByID(IdValue); // Load Record follow ID
            }                        
        }
        #endregion "***  MOUDLE CODE  ***"

        #region "***  CODE LIBRARY  ***"

        public override void BinControls()
        {            
            txtRoomClassId.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_CLASS_ID");
            txtRoomClassName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_CLASS_NAME");
            numPax.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PAX");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
            clrRoom_Class_Color.ColorEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_CLASS_COLOR");

        }
        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Room_Class(GARRERIAMain,true);          
        }

        public override void LayoutItems()
        {
            var floawlayout = new FlowLayout();           
            floawlayout.ContainerControl = panelmain;
            floawlayout.TopMargin = 6;
            floawlayout.BottomMargin = 6;
            floawlayout.HorzNearMargin = 6;
            floawlayout.HorzFarMargin = 6;
            floawlayout.VGap = 6;
            floawlayout.HGap = 6;
            floawlayout.AutoLayout = true;

            floawlayout.Alignment = FlowAlignment.NearToFar;

        }
        public override void SetControls()
        {
            txtRoomClassId.SetCase(true);
            txtRoomClassId.SetTextLength(DataObject.GetFieldInfo("ROOM_CLASS_ID"));          
            txtRoomClassId.Set(this.GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            txtRoomClassName.SetTextLength(DataObject.GetFieldInfo("ROOM_CLASS_NAME"));
            numPax.SetDecimalPlace(0);

            FocusControl = txtRoomClassId;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew == true)
            {
                this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (FlagNew == false)
            {
                this.txtRoomClassId.Enabled = false;
            }
            else
            {
                this.txtRoomClassId.Enabled = true;
            }
        }
        #endregion "***  CODE LIBRARY  ***"

        #region "***  AUTO GEN CODE  ***"

        public override System.Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtRoomClassId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRoomClassName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.numPax = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.clrRoom_Class_Color = new GARRERIA.Base.Controls.GARRERIAColorCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(246, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.txtRoomClassId);            
            this.palMain.Controls.Add(this.txtRoomClassName);
            this.palMain.Controls.Add(this.numPax);            
            this.palMain.Controls.Add(this.clrRoom_Class_Color);
            this.palMain.Controls.Add(this.chkActive);            
            this.palMain.Dock = System.Windows.Forms.DockStyle.None;
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(246, 112);
            // 
            // txtRoomClassId
            // 
            this.txtRoomClassId.BackColor = System.Drawing.Color.Transparent;
            this.txtRoomClassId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRoomClassId.HelpText = "";
            this.txtRoomClassId.LabelText = "Room Class Id";
            this.txtRoomClassId.Location = new System.Drawing.Point(6, 6);
            this.txtRoomClassId.Name = "txtRoomClassId";
            this.txtRoomClassId.Size = new System.Drawing.Size(165, 20);
            this.txtRoomClassId.TabIndex = 0;
            this.txtRoomClassId.Text = "Room Class Id";
            // 
            // txtRoomClassName
            // 
            this.txtRoomClassName.BackColor = System.Drawing.Color.Transparent;
            this.txtRoomClassName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRoomClassName.HelpText = "";
            this.txtRoomClassName.LabelText = "Room Class Name :";
            this.txtRoomClassName.Location = new System.Drawing.Point(6, 32);
            this.txtRoomClassName.Name = "txtRoomClassName";
            this.txtRoomClassName.Size = new System.Drawing.Size(232, 20);
            this.txtRoomClassName.TabIndex = 1;
            this.txtRoomClassName.Text = "Room Class Name :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 41;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(180, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(61, 20);
            this.chkActive.TabIndex = 2;
            this.chkActive.Text = "Active";
            // 
            // numPax
            // 
            this.numPax.BackColor = System.Drawing.Color.Transparent;
            this.numPax.HelpText = "";
            this.numPax.IsChanged = false;
            this.numPax.LabelText = "Pax";
            this.numPax.Location = new System.Drawing.Point(6, 58);
            this.numPax.Name = "numPax";
            this.numPax.Size = new System.Drawing.Size(130, 20);
            this.numPax.TabIndex = 3;            
            this.numPax.Text = "Pax";
            // 
            // clrRoom_Class_Color
            // 
            this.clrRoom_Class_Color.BackColor = System.Drawing.Color.Transparent;
            this.clrRoom_Class_Color.IsChanged = false;
            this.clrRoom_Class_Color.LabelText = "Room Class Color :";
            this.clrRoom_Class_Color.Location = new System.Drawing.Point(6, 85);
            this.clrRoom_Class_Color.Name = "clrRoom_Class_Color";
            this.clrRoom_Class_Color.Size = new System.Drawing.Size(232, 20);
            this.clrRoom_Class_Color.TabIndex = 4;            
            this.clrRoom_Class_Color.Text = "Room Class Color :";
            // 
            // FrmDm_Room_Class_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 138);
            this.Name = "FrmDm_Room_Class_EditDetail";
            this.Text = "FrmDm_Room_Class_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion "***  AUTO GEN CODE  ***"
    }
}
