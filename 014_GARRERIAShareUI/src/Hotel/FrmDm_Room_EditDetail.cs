/*
 * Edits one room and its amenities. The header editors are bound to the DataObject's room table,
 * and a grid below shows the DM_ROOM_AMENITIES table from the same DataSet. Each full constructor
 * runs a fixed sequence: designer setup, grid setup and columns, field bindings, control setup,
 * layout, and then either a new record or a load by id. On load, grid column settings come from
 * GridManager. On save they are written back only in server working mode. Typing a room id passes
 * the value to Dm_Room.SetRoomId.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.ShareUI.Hotel
{
    public partial class FrmDm_Room_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Only builds the designer controls; no data object is bound, no grid columns are made and
        /// no record is created or loaded.
        /// </summary>
        public FrmDm_Room_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FlagNew and IdValue are assigned first so that later steps that read them see the right
        /// mode and key. InitializeComponent must run before ConfigGrid and BindGrid, because it
        /// creates the grid. The constructor never assigns DataObject, so it must already be set
        /// before BindGrid reads its DataSet.
        /// </summary>
        public FrmDm_Room_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain,SaveandClose,condition)
        {
            FlagNew = isnew;
            this.FrmParent = frm;

            this.IdValue = id;

            InitializeComponent();
    
            // BindGrid needs the DataSet to hold the DM_ROOM_AMENITIES, DM_ROOM and DM_AMENITIES
            // tables, because it looks each of them up by name.
            ConfigGrid();
            BindGrid();
            
            // Bindings are added before NewRecord or LoadDataByID, so the row those calls produce
            // shows up in the editors.
            BinControls();
            SetControls();

            LoadLayout();
            LayoutItems();

            if (FlagNew)
            {             
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(this.IdValue);
            }
        }

        /// <summary>
        /// Works like the constructor above, except that for a new record the Dm_Room's Floor_Id is
        /// set to floor_id before NewRecord and the floor combo is locked. When editing an existing
        /// room, floor_id is ignored. DataObject must be a Dm_Room, or the cast throws.
        /// </summary>
        public FrmDm_Room_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition,string floor_id)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            this.FrmParent = frm;

            this.IdValue = id;

            InitializeComponent();

            ConfigGrid();
            BindGrid();

            BinControls();
            SetControls();

            LoadLayout();
            LayoutItems();

            if (FlagNew)
            {
                ((Dm_Room) DataObject).Floor_Id = floor_id;
                NewRecord();
                cboFloorId.Enabled = false;
            }
            else
            {
                DataObject.LoadDataByID(this.IdValue);
            }
        }
        
        /// <summary>
        /// Each editor's EditValue is bound to the DataSet through the member path
        /// "TableName.COLUMN", so it follows the current row of that table. For example, with
        /// TableName DM_ROOM, the room id box binds to "DM_ROOM.ROOM_ID". Call this only once:
        /// Windows Forms rejects a second binding to the same property.
        /// </summary>
        public override void BinControls()
        {
            txtRoomId.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_ID");
            txtRoomName.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_NAME");

            cboFloorId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".FLOOR_ID");
            cboRoomClassId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_CLASS_ID");
            
            txtPhoneExtensive.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PHONE_EXTENSION");

            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
        }

        /// <summary>
        /// Passes true as the second argument, whereas the list form builds Dm_Room with the
        /// one-argument constructor.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Room(this.GARRERIAMain,true);
        }

        /// <summary>
        /// The length limits come from the room table's field info. Both combos list id and name
        /// from their lookup tables. FocusControl names the editor that gets the initial focus.
        /// </summary>
        public override void SetControls()
        {
            txtRoomId.SetCase(true);
            txtRoomId.SetTextLength(DataObject.GetFieldInfo("ROOM_ID"));
            txtRoomId.Set(GARRERIAMain,  DataObject.DataTable, DataObject.TableName);
            txtRoomName.SetTextLength(DataObject.GetFieldInfo("ROOM_NAME"));
            
            cboFloorId.Set(GARRERIAMain, "DM_FLOOR", DataObject.DataSet, "FLOOR_ID", "FLOOR_NAME", ComboComType.IDName, true);
            cboRoomClassId.Set(GARRERIAMain, "DM_ROOM_CLASS", DataObject.DataSet, "ROOM_CLASS_ID", "ROOM_CLASS_NAME", ComboComType.IDName, true);

            FocusControl = this.txtRoomId;
        }

        #region Grid
        /// <summary>
        /// Columns are defined one by one against field info for DM_ROOM_AMENITIES. ROOM_ID and
        /// AMENITIES_ID are drop-downs that show names from the DM_ROOM and DM_AMENITIES tables.
        /// BindData comes last so that every column exists before the data is attached.
        /// </summary>
        void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataSet.Tables["DM_ROOM_AMENITIES"], "DM_ROOM_AMENITIES");

            grid.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("DM_ROOM_AMENITIES", "PR_KEY", DbType.Guid, true),false);

            grid.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo("DM_ROOM_AMENITIES", "ROOM_ID", DbType.String, false),
                                    DataObject.DataSet.Tables["DM_ROOM"], "ROOM_NAME",
                                    "ROOM_ID", ComboComType.IDName, false);

            grid.SetComboMultiColumn(GARRERIAMain.FieldManager.GetFieldInfo("DM_ROOM_AMENITIES", "AMENITIES_ID", DbType.String, false),
                                    DataObject.DataSet.Tables["DM_AMENITIES"], "AMENITIES_NAME",
                                    "AMENITIES_ID", ComboComType.IDName, true);

            grid.SetNumberColumn(GARRERIAMain.FieldManager.GetFieldInfo("DM_ROOM_AMENITIES", "QUANTITY", DbType.Int16, false), 0);
            grid.SetCheckColumn(GARRERIAMain.FieldManager.GetFieldInfo("DM_ROOM_AMENITIES", "ACTIVE", DbType.Boolean, false));
            grid.SetTextColumn(GARRERIAMain.FieldManager.GetFieldInfo("DM_ROOM_AMENITIES", "USER_ID", DbType.String, false),false);

            grid.BindData();
        }

        /// <summary>
        /// The view allows single-row selection, hides the group panel and footer, and shades even
        /// rows WhiteSmoke.
        /// </summary>
        void ConfigGrid()
        {
            grid.ViewGrid.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            grid.ViewGrid.BorderStyle = BorderStyles.NoBorder;
            grid.ViewGrid.OptionsSelection.MultiSelect = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = true;
            grid.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            grid.ViewGrid.OptionsView.ShowFooter = false;
        }
        #endregion

        /// <summary>
        /// For a new record the Save-and-Close button is shown; when editing, Save-and-New is
        /// hidden.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (FlagNew)
            {
                toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // The first pass gives each column a visible index, passing its AbsoluteIndex to
            // GridManager as the default value.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.ViewGrid.Columns)
            {
                column.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, "GRID", column.FieldName, column.AbsoluteIndex);
            }

            // The second pass replaces that index with the stored column info and also applies
            // width, editability, filtering, caption, left fixing and summary.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", column.FieldName);
                column.VisibleIndex = info.VisibleIndex;
                column.Width = info.Width;
                column.OptionsColumn.AllowEdit = info.Enabled;
                column.OptionsFilter.AllowFilter = info.Filtered;
                column.Caption = info.DisplayName;
                column.Fixed = info.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;

                if (info.IsSum)
                {
                    grid.SetSummary(column,info.SumType);
                }

                // Only columns that implement IRequire take the required flag; required ones get
                // the Info background colour.
                IRequire irequire = column as IRequire;
                if (irequire != null)
                {
                    irequire.Require = info.Require;

                    if (irequire.Require)
                    {
                        column.AppearanceCell.BackColor = SystemColors.Info;
                        column.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao language settings switch the grid to a font that can show those
            // scripts.
            if(GARRERIAMain.Language== Language.JP)
            {
                grid.SetFont("Arial Unicode MS");
            }

            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("Saysettha OT");
            }
        }

        /// <summary>
        /// Does nothing beyond the base call unless the database works in Server mode.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);

            if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Server)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in grid.ViewGrid.Columns)
                {
                    IRequire irequire = column as IRequire;

                    bool requirecolumn = true;
                    int requirevalue = 0;

                    if (irequire != null)
                    {
                        requirevalue = irequire.Require ? 1 : 0;
                        requirecolumn = irequire.Require ? true : false;
                    }

                    //Sum

                    string sumtype = string.Empty;
                    string sumtype1 = string.Empty;

                    // A column counts as summed when its summary type is not None; only then is
                    // the text of the sum type looked up.
                    bool issum = column.SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.None ? false : true;
                    bool fixcolumn = column.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left ? true : false;

                    if (issum)
                    {
                        sumtype = GARRERIAMain.GridManager.SummaryItemText(column.SummaryItem.SummaryType);
                    }

                    GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, "GRID", column.FieldName);

                    // A column is saved only when at least one compared setting differs from what
                    // is stored, so unchanged columns cause no write.
                    if (info.VisibleIndex != column.VisibleIndex || info.Enabled != column.OptionsColumn.AllowEdit
                        || info.Visible != column.Visible
                        || info.Width != column.Width || info.Enabled != column.OptionsFilter.AllowFilter
                        || info.Require != requirecolumn
                        || info.FixColumn != fixcolumn
                        || info.IsSum != issum
                        || info.SumType != sumtype)
                    {
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, "GRID", column.FieldName, column.OptionsColumn.AllowEdit, column.Visible,
                            column.Width, column.VisibleIndex, requirevalue, column.OptionsFilter.AllowFilter,
                            fixcolumn,
                            issum,
                            sumtype,
                            sumtype1);
                    }
                }
            }
        }

        /// <summary>
        /// The room id can be edited only on a new record, so an existing room's key cannot be
        /// changed from this form.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            if (!FlagNew)
            {
                txtRoomId.Enabled = false;
            }
            else
            {
                txtRoomId.Enabled = true;
            }
        }

        #region Business
    
        /// <summary>
        /// Form types for dictionary lookups are resolved by table name through GetTypeDic; the
        /// next method does the same for edit forms.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// The customization form is tied to this form's amenities grid.
        /// </summary>
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            return new CustomizationForm(this, grid, ftsmain);
        }

        /// <summary>
        /// grid.EndEdit runs before base.EndEdit, so the grid's own edit is finished before the
        /// base form ends its edit.
        /// </summary>
        public override void EndEdit()
        {
            grid.EndEdit();
            base.EndEdit();
        }

        /// <summary>
        /// Runs on every change of the room id box. A null value is ignored; any other value is
        /// passed to Dm_Room.SetRoomId.
        /// </summary>
        private void txtRoomId_Textbox_EditValueChanged(object sender, EventArgs e)
        {
            if (txtRoomId.Textbox.EditValue != null)
            {
                ((Dm_Room)DataObject).SetRoomId(txtRoomId.Textbox.EditValue);
            }     
        }
    }
}
