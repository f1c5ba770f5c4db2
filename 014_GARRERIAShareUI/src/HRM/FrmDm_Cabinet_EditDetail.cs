/*
 * Edit form for a single cabinet record with a code, a name and a level-share value, each bound to
 * a column of a Dm_Cabinet data object. The constructor stores the new/edit flag, parent form and
 * id. It then builds and binds the controls, and either appends a blank row or moves the binding
 * position to the row whose id matches. UpdateRecord commits pending edits and saves through
 * UpdateData. It then passes either the deleted id or the saved row to the parent, when that
 * parent is a cabinet list or cabinet tree-list form.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using DevExpress.XtraBars;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using System.Drawing;
using GARRERIACommon = GARRERIA.ShareBusiness.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Cabinet_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// The same object as DataObject, typed as Dm_Cabinet; it is assigned in LoadData and must
        /// be set before SetControls or UpdateRecord run.
        /// </summary>
        private Dm_Cabinet c_dm_Cabinet;
        private System.ComponentModel.IContainer components; //System code
        private GARRERIA.Base.Controls.GARRERIAShadowPanel c_garreriaShadowPanel;
        private GARRERIA.Base.Controls.GARRERIAComboCom c_garreriaCboLevelShare;
        private GARRERIA.Base.Controls.GARRERIATextCom c_garreriaTxtCabinetCode;
        private GARRERIA.Base.Controls.GARRERIATextCom c_garreriaTxtCabinetName;

        public FrmDm_Cabinet_EditDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// FlagNew, FrmParent and IdValue are assigned before the layout, binding and positioning
        /// calls, because UpdateInfo and the row search below read them.
        /// </summary>
        public FrmDm_Cabinet_EditDetail(GARRERIAMain ftsmain, GARRERIAForm frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            //-> Them dong
            this.toolbar.SaveNewVisible = BarItemVisibility.Never;
            if (FlagNew == true)
            {
                NewRecord();
            }
            else
            {
                // Linear search for the row whose id equals IdValue. With three rows and a match
                // at index 1, position goes 0 then 1 and the loop breaks. With no match it ends on
                // the last index, and with an empty table it stays -1. Equals compares boxed
                // values, so the id must have the same runtime type as the column value to match.
                int position = -1;
                int i = 0;
                while (i < DataObject.DataTable.Rows.Count)
                {
                    position = position + 1;
                    if (DataObject.DataTable.Rows[i][DataObject.IdField].Equals(IdValue))
                    {
                        break;
                    }

                    i = i + 1;
                }

                // This is the same binding manager the controls bound in BinControls use, so
                // moving its position changes which row all three editors show.
                BindingManagerBase manager = BindingContext[DataObject.DataSet, DataObject.TableName];
                manager.Position = position;
            }
        }


        #region[Hàm xử lý dữ liệu cơ bản]

        /// <summary>
        /// Thêm mới dữ liệu
        /// </summary>
        public override void NewRecord()
        {
            
            //-> Kiem tra thong tin thay doi
            if (this.CheckChanged() != GARRERIA.Base.Forms.ChangedStatus.Cancel)
            {
                // AddNew appends a row, and Rows.Count is one past the last index, so the position
                // is aimed at the newly appended row.
                DataRow r = this.DataObject.AddNew();
                BindingManagerBase manager = this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName];
                manager.Position = this.DataObject.DataTable.Rows.Count;

                //-> Cập nhật thông tin
                this.UpdateInfo();

                //-> Cập nhật thông tin của ToolBar.
                this.ConfigAction();

                //-> Focus vao Control
                if (this.FocusControl != null)
                {
                    // The result of Focus is not used.
                    bool tmp = this.FocusControl.Focus();
                }
            }
        }
        /// <summary>
        /// Cập nhật thông tin
        /// </summary>
        public override void UpdateRecord()
        {
            // EndEdit pushes values still held in the editors into the row, so HasChanged and the
            // checks below see the latest input.
            this.EndEdit();
            // Saving is skipped silently when the table is empty, nothing changed, or the code or
            // level-share editor holds an empty string.
            if (c_dm_Cabinet.DataTable.Rows.Count == 0 || c_dm_Cabinet.HasChanged() == false || this.c_garreriaTxtCabinetCode.Textbox.EditValue.ToString() == string.Empty || this.c_garreriaCboLevelShare.ComboBox.EditValue.ToString() == string.Empty)
            {
                return;
            }

            //- kiểm tra require ;
            this.CheckFormRequire(this.palMain);

            //-> Xử lý dòng xóa
            bool isDelRow = false;
            object ID;

            //-> Xử lý biến cập nhật sửa
            bool isEdtRow = false;

            //->Nếu đang edit
            BindingManagerBase manager = this.BindingContext[c_dm_Cabinet.DataSet, c_dm_Cabinet.TableName];
            // A deleted row's field values can only be read through DataRowVersion.Original;
            // reading the current version of a deleted row throws in ADO.NET.
            if (
                c_dm_Cabinet.DataTable.Rows.Count > 0
                && c_dm_Cabinet.DataTable.Rows[manager.Position].RowState == DataRowState.Deleted)
            {
                ID = c_dm_Cabinet.DataTable.Rows[manager.Position][c_dm_Cabinet.IdField, DataRowVersion.Original];
                isDelRow = true; //-> Dòng bị xóa
            }
            else
            {
                // isEdtRow is true only for a Modified row, so an Added row reaches the parent
                // with false.
                ID = c_dm_Cabinet.DataTable.Rows[manager.Position][c_dm_Cabinet.IdField];
                if (
                    c_dm_Cabinet.DataTable.Rows.Count > 0
                    && c_dm_Cabinet.DataTable.Rows[manager.Position].RowState == DataRowState.Modified
                    )
                {
                    isEdtRow = true; //-> Dòng bị sửa
                }
            }

            //-> Lưu thông tin
            c_dm_Cabinet.UpdateData();
            // The copy is taken after UpdateData, and its rows are read at the same index as
            // manager.Position, so the row sent to the parent reflects the saved state.
            DataTable changes = c_dm_Cabinet.DataTable.Copy();

            //-> Cập nhật Form parent
            if (this.FrmParent != null)
            {
                // A deleted row is reported by id alone, since its values are no longer current.
                // Parents other than the two cabinet forms receive nothing.
                if (isDelRow == true)
                {
                    if (this.FrmParent as frmDm_CabinetList != null)
                    {
                        ((frmDm_CabinetList)this.FrmParent).UpdateDeletedRecord(ID);
                    }
                    else
                    {
                        if (this.FrmParent as frmDm_CabinetTreeList != null)
                        {
                            ((frmDm_CabinetTreeList)this.FrmParent).UpdateDeletedRecord(ID);
                        }
                    }
                }
                else if (changes.Rows.Count > 0)
                {
                    if (this.FrmParent as frmDm_CabinetList != null)
                    {
                        ((frmDm_CabinetList)this.FrmParent).UpdateChangeRecord(changes.Rows[manager.Position], isEdtRow);
                    }
                    else
                    {
                        if (this.FrmParent as frmDm_CabinetTreeList != null)
                        {
                            ((frmDm_CabinetTreeList)this.FrmParent).UpdateChangeRecord(changes.Rows[manager.Position], isEdtRow);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Layout các control lên
        /// </summary>
        public override void LayoutItems()
        {
            // The flow layout places the editors on panelmain left-aligned, with a 12-pixel top,
            // bottom and near margin, 4-pixel vertical gaps and 10-pixel horizontal gaps.
            FlowLayout manager = new FlowLayout();
            manager.ContainerControl = this.panelmain;
            manager.TopMargin = 12;
            manager.BottomMargin = 12;
            manager.HorzNearMargin = 12;
            manager.VGap = 4;
            manager.HGap = 10;
            manager.AutoLayout = true;
            manager.Alignment = FlowAlignment.Left;
        }
        #endregion

        #region[Nạp dũ liệu - set thuộc tính cho control - binding]
        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // Creates the data object against the main application object and keeps a typed
            // reference to it.
            this.DataObject = new Dm_Cabinet(this.GARRERIAMain);
			this.c_dm_Cabinet = (Dm_Cabinet)this.DataObject;
        }
        /// <summary>
        /// Khai báo binding
        /// </summary>
        public override void BinControls()
        {
            // Each editor binds EditValue to the DataSet with a "Table.Field" path, which shares
            // the currency manager keyed by DataSet and TableName used elsewhere in this form.
            c_garreriaTxtCabinetCode.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Cabinet.CABINETCODE_FLD);
            c_garreriaTxtCabinetName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Cabinet.CABINETNAME_FLD);
            c_garreriaCboLevelShare.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Dm_Cabinet.LEVELSHARE_FLD);
        }
        /// <summary>
        /// Đặt thuộc tính cho control
        /// </summary>
        public override void SetControls()
        {
            this.c_garreriaTxtCabinetCode.SetCase(true);

            // Maximum input lengths come from the field information of the matching columns.
            this.c_garreriaTxtCabinetCode.SetTextLength(this.c_dm_Cabinet.GetFieldInfo(Dm_Cabinet.CABINETCODE_FLD));
            this.c_garreriaTxtCabinetName.SetTextLength(this.c_dm_Cabinet.GetFieldInfo(Dm_Cabinet.CABINETNAME_FLD));
            // The level-share combo is filled from the list named "HRM_PUBLIC_LEVELSHARE", with
            // the cabinet code and name fields passed as its value and display arguments.
            this.c_garreriaCboLevelShare.Set(this.GARRERIAMain, "HRM_PUBLIC_LEVELSHARE", this.c_dm_Cabinet.DataSet, Dm_Cabinet.CABINETCODE_FLD, Dm_Cabinet.CABINETNAME_FLD, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
        }

        #endregion

        #region[Các sự kiện của control đưa vào]
        /// <summary>
        /// Sự kiện tra cứu dữ liệu
        /// </summary>
        private void Lookup(object sender, EventArgs e)
        {
            // GARRERIAException is caught before the general Exception, so both kinds reach the
            // exception manager instead of escaping the event handler.
            try
            {
                ((GARRERIATextCom)sender).ProcessLookup();
			}
			catch (GARRERIAException exp)
			{
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
			}
			catch (Exception ex)
			{
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
        }
        /// <summary>
        /// Sự kiện tra cứu danh mục
        /// </summary>
        private void Category(object sender, EventArgs e)
        {
            // Same handling as Lookup, but calls ProcessMa on the sender, which must be a
            // GARRERIATextCom or the cast throws and is reported.
            try
            {
                ((GARRERIATextCom)sender).ProcessMa();
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region[Cập nhật thông tin]
        /// <summary>
        /// Hàm cập nhật thông tin các control
        /// </summary>
        public override void UpdateInfo()
        {

            base.UpdateInfo();
            // The cabinet code can be edited only while adding a record; for an existing record it
            // stays locked, because the search in the constructor and the parent updates identify
            // rows by their stored values.
            if (!this.FlagNew)
            {
                this.c_garreriaTxtCabinetCode.Enabled = false;
            }
            else
            {
                this.c_garreriaTxtCabinetCode.Enabled = true;
            }
        }
        #endregion

        #region[Hàm SuperMethod]
        /// <summary>
        /// HÀm giải phóng các control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, and the base form
            // always gets the call.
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

        #region System code
        /// <summary>
        /// khởi tạo các control
        /// </summary>
        private void InitializeComponent()
        {
			this.c_garreriaShadowPanel = new Base.Controls.GARRERIAShadowPanel();
            this.c_garreriaTxtCabinetCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.c_garreriaTxtCabinetName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.c_garreriaCboLevelShare = new GARRERIA.Base.Controls.GARRERIAComboCom();

			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c_garreriaShadowPanel)).BeginInit();
			this.c_garreriaShadowPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(832, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.c_garreriaShadowPanel);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(832, 135);
			// 
			// c_garreriaShadowPanel
			// 
			this.c_garreriaShadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.c_garreriaShadowPanel.Appearance.Options.UseBackColor = true;
			this.c_garreriaShadowPanel.BorderColor = System.Drawing.Color.Empty;
			this.c_garreriaShadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.c_garreriaShadowPanel.Controls.Add(this.c_garreriaTxtCabinetCode);
			this.c_garreriaShadowPanel.Controls.Add(this.c_garreriaTxtCabinetName);
			this.c_garreriaShadowPanel.Controls.Add(this.c_garreriaCboLevelShare);
			this.c_garreriaShadowPanel.Location = new System.Drawing.Point(118, 22);
			this.c_garreriaShadowPanel.Name = "c_garreriaShadowPanel";
			this.c_garreriaShadowPanel.NoBorderColor = true;
			this.c_garreriaShadowPanel.Size = new System.Drawing.Size(599, 99);
			this.c_garreriaShadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
			this.c_garreriaShadowPanel.TabIndex = 38;
			// 
			// c_garreriaTxtCabinetCode
			// 
			this.c_garreriaTxtCabinetCode.BackColor = System.Drawing.Color.Transparent;
			this.c_garreriaTxtCabinetCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.c_garreriaTxtCabinetCode.HelpText = "";
			this.c_garreriaTxtCabinetCode.LabelText = "Mã tủ";
			this.c_garreriaTxtCabinetCode.Location = new System.Drawing.Point(9, 8);
			this.c_garreriaTxtCabinetCode.Name = "c_garreriaTxtCabinetCode";
			this.c_garreriaTxtCabinetCode.Size = new System.Drawing.Size(585, 22);
			this.c_garreriaTxtCabinetCode.TabIndex = 21;
			this.c_garreriaTxtCabinetCode.Text = "Mã tủ";
			// 
			// c_garreriaTxtCabinetName
			// 
			this.c_garreriaTxtCabinetName.BackColor = System.Drawing.Color.Transparent;
			this.c_garreriaTxtCabinetName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.c_garreriaTxtCabinetName.HelpText = "";
			this.c_garreriaTxtCabinetName.LabelText = "Tên tủ";
			this.c_garreriaTxtCabinetName.Location = new System.Drawing.Point(9, 36);
			this.c_garreriaTxtCabinetName.Name = "c_garreriaTxtCabinetName";
			this.c_garreriaTxtCabinetName.Size = new System.Drawing.Size(585, 22);
			this.c_garreriaTxtCabinetName.TabIndex = 22;
			this.c_garreriaTxtCabinetName.Text = "Tên tủ";
			// 
			// c_garreriaCboLevelShare
			// 
			this.c_garreriaCboLevelShare.BackColor = System.Drawing.Color.Transparent;
			this.c_garreriaCboLevelShare.HelpText = "";
			this.c_garreriaCboLevelShare.IsChanged = true;
			this.c_garreriaCboLevelShare.LabelText = "Mức bảo mật";
			this.c_garreriaCboLevelShare.Location = new System.Drawing.Point(9, 64);
			this.c_garreriaCboLevelShare.Name = "c_garreriaCboLevelShare";
			this.c_garreriaCboLevelShare.Size = new System.Drawing.Size(585, 22);
			this.c_garreriaCboLevelShare.TabIndex = 53;
			this.c_garreriaCboLevelShare.Text = "Mức bảo mật";
			// 
			// FrmDm_Cabinet_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(832, 163);
			this.Name = "FrmDm_Cabinet_EditDetail";
			this.Text = "FrmDm_Cabinet_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c_garreriaShadowPanel)).EndInit();
			this.c_garreriaShadowPanel.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion
    }
}
