using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraTreeList;
using DevExpress;
using GARRERIA.Base.Classes;


namespace GARRERIA.Base.Dar
{
    partial class DARPropertyObject
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textMaskedId;
        private DevExpress.XtraEditors.TextEdit textCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboRoomClass;
        private DevExpress.XtraEditors.TextEdit textReferenceData;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.Base.Dar.DARPropertyObject));
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            textMaskedId = new DevExpress.XtraEditors.TextEdit();
            textCode = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            comboRoomClass = new DevExpress.XtraEditors.ComboBoxEdit();
            textReferenceData = new DevExpress.XtraEditors.TextEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(textMaskedId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboRoomClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textReferenceData.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControl1
            //
            resources.ApplyResources(labelControl1, "c225bc7cacc83cade98620d37de1487d5");
            labelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("c225bc7cacc83cade98620d37de1487d5.Appearance.BackColor")));
            labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("c225bc7cacc83cade98620d37de1487d5.Appearance.Font")));
            labelControl1.Name = "c225bc7cacc83cade98620d37de1487d5";
            //
            // labelControl2
            //
            resources.ApplyResources(labelControl2, "c5ed35a645df6527a5151df2267d5f24f");
            labelControl2.Name = "c5ed35a645df6527a5151df2267d5f24f";
            //
            // textMaskedId
            //
            resources.ApplyResources(textMaskedId, "c278f5c9a5dc96e8c365175ef11e8ad80");
            textMaskedId.Name = "c278f5c9a5dc96e8c365175ef11e8ad80";
            textMaskedId.Font = new System.Drawing.Font("Tahoma", 8.25F);
            textMaskedId.ForeColor = System.Drawing.SystemColors.GrayText;
            textMaskedId.Text = "";
            textMaskedId.EditValueChanged += new System.EventHandler(MaskedId_EditValueChanged);
            //
            // textCode
            //
            resources.ApplyResources(textCode, "ccc88840df151f4202976ed3efa4878af");
            textCode.Name = "ccc88840df151f4202976ed3efa4878af";
            textCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            textCode.ForeColor = System.Drawing.SystemColors.GrayText;
            textCode.Text = "";
            textCode.EditValueChanged += new System.EventHandler(Code_EditValueChanged);
            //
            // labelControl3
            //
            resources.ApplyResources(labelControl3, "c693ae7619aac70e1c7529db105af5656");
            labelControl3.Name = "c693ae7619aac70e1c7529db105af5656";
            //
            // comboRoomClass
            //
            resources.ApplyResources(comboRoomClass, "c3a290b76a35a2713197acb1a081ea7fd");
            comboRoomClass.Name = "c3a290b76a35a2713197acb1a081ea7fd";
            comboRoomClass.Font = new System.Drawing.Font("Tahoma", 8.25F);
            comboRoomClass.ForeColor = System.Drawing.SystemColors.GrayText;
            comboRoomClass.Text = "";
            DevExpress.XtraEditors.Controls.EditorButtonCollection comboRoomClass_Buttons = comboRoomClass.Properties.Buttons;
            DevExpress.XtraEditors.Controls.EditorButton[] comboRoomClass_ButtonsArray = new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("resource.button")))};
            comboRoomClass_Buttons.AddRange(comboRoomClass_ButtonsArray);
            comboRoomClass.SelectedIndexChanged += new System.EventHandler(RoomClass_SelectedIndexChanged);
            //
            // textReferenceData
            //
            resources.ApplyResources(textReferenceData, "ce2193b1c3274b9694f27137356e40f27");
            textReferenceData.Name = "ce2193b1c3274b9694f27137356e40f27";
            textReferenceData.Font = new System.Drawing.Font("Tahoma", 8.25F);
            textReferenceData.ForeColor = System.Drawing.SystemColors.GrayText;
            textReferenceData.Text = "";
            textReferenceData.EditValueChanged += new System.EventHandler(ReferenceData_EditValueChanged);
            //
            // labelControl4
            //
            resources.ApplyResources(labelControl4, "c26bbfb0f076090b77828e67f08b7ba01");
            labelControl4.Name = "c26bbfb0f076090b77828e67f08b7ba01";
            //
            // labelControl5
            //
            resources.ApplyResources(labelControl5, "cea7a7ad2a49c3b4cd03ef823e270155b");
            labelControl5.Name = "cea7a7ad2a49c3b4cd03ef823e270155b";
            //
            // DARPropertyObject
            //
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DARPropertyObject.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(labelControl5);
            this.Controls.Add(labelControl4);
            this.Controls.Add(textReferenceData);
            this.Controls.Add(comboRoomClass);
            this.Controls.Add(textCode);
            this.Controls.Add(labelControl3);
            this.Controls.Add(textMaskedId);
            this.Controls.Add(labelControl2);
            this.Controls.Add(labelControl1);
            this.Name = "DARPropertyObject";
            ((System.ComponentModel.ISupportInitialize)(textMaskedId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboRoomClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textReferenceData.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
