/*
 * Shows zones in an editable grid. The constructor builds the form, turns the text footer off,
 * configures the grid and loads the layout. BindGrid lays out the zone id, name, first and next
 * unit, active and user id columns over the Dm_Zone DataSet that LoadData creates. Form type
 * lookups for other tables go through GetTypeDic.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;

#endregion

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    ///     Grid edit form for zones.
    /// </summary>
    public class FrmDm_Zone_EditList : FrmDataEditList
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components = null;

        public FrmDm_Zone_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Zone_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            // The footer is turned off here, and SetTextFooter writes an empty string in any case.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        public override void BindGrid()
        {
            // Columns are declared after CreateGrid and before BindData; the two unit columns use
            // 0 decimal places.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("ZONE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ZONE_NAME"), false);

            grid.SetNumberColumn(DataObject.GetFieldInfo("FIRST_UNIT"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NEXT_UNIT"), 0);

            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            // Data is bound last, once every column has been set up.
            grid.BindData();
        }

        public override void LoadData()
        {
            // Built from the main object alone, so this grid works on its own Dm_Zone data.
            DataObject = new Dm_Zone(GARRERIAMain);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override void SetTextFooter()
        {
            // The footer is always set to an empty string, whatever column or cell is current.
            var colname = grid.CurrentColumnName.ToUpper();
            var val = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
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

        #region Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Zone_EditList";
            this.Name = "FrmDm_Zone_EditList";
        }

        #endregion
    }
}
