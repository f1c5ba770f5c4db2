/*
 * Provides an edit form for one user's group assignment record, built on the shared data-edit base
 * form. The constructor runs the setup in a fixed order: it sets the flags, builds the controls
 * and layout, binds them to the data object's table, then either starts a new record or loads an
 * existing one by ID. The data object is a Sec_Group_User_Group that LoadData creates. A second
 * reference to it in _obj gives access to its list methods. A comma-wrapped list of users is kept
 * in an unbound, read-only text box. That box is filled from the employee picker or from the
 * loaded record, and it is written back after the base save.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.Base.Security
{
    public class FrmSec_Group_User_Group : FrmDataEditDetail
    {
        /// <summary>
        /// Same instance as DataObject, cast once in LoadData so LoadListUser and
        /// AddListGroupToUser can be called without casting each time.
        /// </summary>
        private Sec_Group_User_Group _obj;

        /// <summary>
        /// Contructor del formulario 
        /// </summary>
        public FrmSec_Group_User_Group(GARRERIAMain ftsmain, bool isnew, object id, bool saveAndClose, string condition):
            base(ftsmain, saveAndClose, condition)
        {
            // Construcción del control del usuario

            FlagNew = isnew;
            // Both values are set before any setup step, because UpdateInfo and the load branch
            // below read them.
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();

            // Binding needs DataObject.DataSet to exist, so it comes after the layout steps and
            // before NewRecord or LoadDataByID fill the table.
            BinControls();
            SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);

                // Reads the USER_ column of row 0, so the record must have been found.
                // textGroupNames has no binding, so its value is set here by hand rather than by
                // the load.
                textGroupNames.Textbox.EditValue = _obj.LoadListUser(DataObject.DataTable.Rows[0][CUSR_GROU.USER_].ToString());
            }
        }

        /// <summary>
        /// Hace el binding entre los controles y el dataset de acuerdo al ESQUEMA Y NOMBRE de la columna del datatable 
        /// </summary>
        public override void BinControls()
        {
            // Each path has the form "Table.Column", so the control follows the current row of
            // that table in the DataSet.
            textCode.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + CUSR_GROU.USER_);
            textUserName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + CUSR_GROU.USER_NAME);
            checkListGroup.PopupEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + CUSR_GROU.GROUP);
            memoUser.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + CUSR_GROU.DESCRIPTION);
            checkGroupsActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + CUSR_GROU.FLAG_ACTI);
        }

        /// <summary>
        /// Obtiene la data para inicializar el formulario 
        /// </summary>
        public override void LoadData()
        {
            // mFlagNew is passed so the data object is created for either insert or edit.
            this.DataObject = new Sec_Group_User_Group(GARRERIAMain, mFlagNew);
            _obj = (Sec_Group_User_Group)DataObject;
        }

        /// <summary>
        /// Inicializa los controles con valores Standar
        /// </summary>
        public override void SetControls()
        {
            textCode.SetCase(true);
            // The last argument is one comma-separated expression: the user name column, a ' - '
            // literal, then the user column, for example "Name - CODE".
            checkListGroup.Set(GARRERIAMain, DataObject.DataSet, CUSR_GROU.USER_, CNFG_USER.USER_NAME, CUSR_GROU.USER_NAME + ", ' - ', " + CUSR_GROU.USER_);

            FocusControl = textCode;
        }

        #region Methods

        /// <summary>
        /// Carga la información del Layout del usuario
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // This form hides the toolbar's save-and-new item, so a save can't start another
            // record here.
            toolbar.SaveNewVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Actualiza la data y cierra el formulario 
        /// </summary>
        public override void UpdateAndClose()
        {
            base.UpdateAndClose();

            // Runs after the base save, passing the assigned groups and the user list text as
            // strings.
            _obj.AddListGroupToUser(checkListGroup.PopupEdit.EditValue.ToString(), textGroupNames.Textbox.EditValue.ToString());
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();

            // The code field is the record key, so it can be edited only while the record is new.
            if (!FlagNew)
            {
                textCode.Enabled = false;
            }
            else
            {
                textCode.Enabled = true;
            }
        }

        #endregion

        private void buttonNE_Click(object sender, EventArgs e)
        {
            // The current list is passed trimmed so the picker can start from what is already
            // selected.
            FrmSelectEmployee frmSelectEmployee = new FrmSelectEmployee(GARRERIAMain, DataObject.TableName, false, true, textGroupNames.Textbox.EditValue.ToString().Trim());

            DialogResult objResult = frmSelectEmployee.ShowDialog();

            if (frmSelectEmployee.DialogResult == DialogResult.OK)
            {
                List<DataRow> ret = frmSelectEmployee.RetRowList;

                string listUser = string.Join(",", ret.Select(r => r[CPLA_PRSN.USER_].ToString()));

                // Users A and B become ",A,B,", so every entry, first and last included, sits
                // between commas. An empty selection gives ",,".
                textGroupNames.Textbox.EditValue = "," + listUser + ","; 
                
            }
        }
        #region DISPOSE

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Clean

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.textCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textUserName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.checkListGroup = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.memoUser = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.checkGroupsActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.textGroupNames = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.buttonNE = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(2, 2, 1555, 2);
            this.toolbar.Size = new System.Drawing.Size(1823, 20);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.buttonNE);
            this.palMain.Controls.Add(this.textGroupNames);
            this.palMain.Controls.Add(this.checkGroupsActive);
            this.palMain.Controls.Add(this.memoUser);
            this.palMain.Controls.Add(this.checkListGroup);
            this.palMain.Controls.Add(this.textUserName);
            this.palMain.Controls.Add(this.textCode);
            this.palMain.Margin = new System.Windows.Forms.Padding(2);
            this.palMain.Size = new System.Drawing.Size(1823, 578);
            // 
            // textCode
            // 
            this.textCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textCode.HelpText = "";
            this.textCode.LabelLength = 120;
            this.textCode.LabelText = "Usuario:";
            this.textCode.Location = new System.Drawing.Point(2, 2);
            this.textCode.Margin = new System.Windows.Forms.Padding(2);
            this.textCode.Name = "textCode";
            this.textCode.Size = new System.Drawing.Size(1819, 23);
            this.textCode.TabIndex = 0;
            this.textCode.Text = "Usuario:";
            // 
            // textUserName
            // 
            this.textUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textUserName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textUserName.HelpText = "";
            this.textUserName.LabelLength = 120;
            this.textUserName.LabelText = "Nombre del usuario:";
            this.textUserName.Location = new System.Drawing.Point(2, 29);
            this.textUserName.Margin = new System.Windows.Forms.Padding(2);
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new System.Drawing.Size(1819, 23);
            this.textUserName.TabIndex = 1;
            this.textUserName.Text = "Nombre del usuario:";
            // 
            // checkListGroup
            // 
            this.checkListGroup.LabelLength = 120;
            this.checkListGroup.LabelText = "Asignacion:";
            this.checkListGroup.Location = new System.Drawing.Point(2, 56);
            this.checkListGroup.Margin = new System.Windows.Forms.Padding(4);
            this.checkListGroup.Name = "checkListGroup";
            this.checkListGroup.Size = new System.Drawing.Size(1019, 96);
            this.checkListGroup.TabIndex = 3;
            this.checkListGroup.Text = "Asignacion:";
            // 
            // memoUser
            // 
            this.memoUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memoUser.HelpText = "";
            this.memoUser.LabelLength = 120;
            this.memoUser.LabelText = "Descripción:";
            this.memoUser.Location = new System.Drawing.Point(2, 155);
            this.memoUser.Margin = new System.Windows.Forms.Padding(2);
            this.memoUser.Name = "memoUser";
            this.memoUser.Size = new System.Drawing.Size(1817, 60);
            this.memoUser.TabIndex = 4;
            this.memoUser.Text = "Descripción:";
            // 
            // checkGroupsActive
            // 
            this.checkGroupsActive.HelpText = "";
            this.checkGroupsActive.LabelLenght = 120;
            this.checkGroupsActive.LabelText = "Activa:";
            this.checkGroupsActive.Location = new System.Drawing.Point(2, 218);
            this.checkGroupsActive.Margin = new System.Windows.Forms.Padding(2);
            this.checkGroupsActive.Name = "checkGroupsActive";
            this.checkGroupsActive.Size = new System.Drawing.Size(515, 19);
            this.checkGroupsActive.TabIndex = 5;
            this.checkGroupsActive.Text = "Activa:";
            // 
            // textGroupNames
            // 
            this.textGroupNames.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textGroupNames.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textGroupNames.Enabled = false;
            this.textGroupNames.HelpText = "";
            this.textGroupNames.LabelLength = 120;
            this.textGroupNames.LabelText = "Grupos seleccionados";
            this.textGroupNames.Location = new System.Drawing.Point(2, 260);
            this.textGroupNames.Margin = new System.Windows.Forms.Padding(2);
            this.textGroupNames.Name = "textGroupNames";
            this.textGroupNames.Size = new System.Drawing.Size(1019, 23);
            this.textGroupNames.TabIndex = 6;
            this.textGroupNames.Text = "Grupos seleccionados";
            // 
            // buttonNE
            // 
            this.buttonNE.Appearance.Options.UseTextOptions = true;
            this.buttonNE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.buttonNE.HelpText = "";
            this.buttonNE.Location = new System.Drawing.Point(1025, 260);
            this.buttonNE.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNE.Name = "buttonNE";
            this.buttonNE.Size = new System.Drawing.Size(153, 23);
            this.buttonNE.TabIndex = 7;
            this.buttonNE.Text = "Nuevo empleado";
            this.buttonNE.Click += new System.EventHandler(this.buttonNE_Click);
            // 
            // FrmSec_Group_User_Group
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1823, 578);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "FrmSec_Group_User_Group";
            this.Text = "FrmSec_Group_User_Group";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        #region Declaraciones

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIATextCom textUserName;
        private GARRERIA.Base.Controls.GARRERIATextCom textCode;
        private GARRERIA.Base.Controls.GARRERIACheckCom checkGroupsActive;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memoUser;
        private GARRERIA.Base.Controls.GARRERIACheckListCom checkListGroup;
        private GARRERIA.Base.Controls.GARRERIAButton buttonNE;
        private GARRERIA.Base.Controls.GARRERIATextCom textGroupNames;

        #endregion


        #endregion
    }
}
