/*
 * Grid list of purpose-of-use group records. The constructor hides the footer text, configures the
 * grid and loads the layout, and LoadData supplies the Dm_Group_Purpose_Use business object that
 * BindGrid reads. BindGrid adds columns for ID, name, comments, Active and USER_ID in that order.
 * The form-type lookups by table name go through Common.GetTypeDic.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Group_Purpose_Use_EditList : FrmDataEditList
    {
        #region Fields

        private IContainer components;

        #endregion

        #region Init

        public FrmDm_Group_Purpose_Use_EditList()
        {
            InitializeComponent();
        }


        public FrmDm_Group_Purpose_Use_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region Override

        public override void LoadData()
        {
            DataObject = new Dm_Group_Purpose_Use(GARRERIAMain);
        }

        /// <summary>
        /// The grid is built from the data set first, BindData comes last, and the columns appear
        /// in the order added.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Here the ID column is added with false, whereas the FA status list passes true for
            // its ID column.
            grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_PURPOSE_USE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_PURPOSE_USE_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }


        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region InitializeComponent
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only a component container, font-based scaling and the form's name and caption are set
        /// here. The grid keeps the settings it already has.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Group_Purpose_Use_EditList";
            this.Name = "FrmDm_Group_Purpose_Use_EditList";
        }
        #endregion
    }
}
