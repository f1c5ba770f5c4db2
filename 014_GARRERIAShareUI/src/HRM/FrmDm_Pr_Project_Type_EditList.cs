/*
 * Shows project-type rows in a grid for in-place editing. The constructor turns on footer text,
 * configures the grid and loads the layout. BindGrid lays a grid over DataObject's table, with
 * text columns for Code, Name and DateUpdate and a check column for IsLand. LoadData creates the
 * business object and keeps a typed copy of the reference.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Pr_Project_Type_EditList : FrmDataEditList
    {
        /// <summary>
        /// Holds the same object as DataObject, cast to its concrete type, so members of that type
        /// can be reached without casting again.
        /// </summary>
        private Dm_Pr_Project_Type obj;
        private IContainer components;
        public FrmDm_Pr_Project_Type_EditList()
        {
            InitializeComponent();
        }
        public FrmDm_Pr_Project_Type_EditList(GARRERIAMain ftsmain)
            :base(ftsmain)
        {
            InitializeComponent();
            // The string comparison is always true, so footer text is always shown.
            this.ShowTextFooter = ("True" == "True");
            ConfigGrid();
            LoadLayout();
        }

        #region Load
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Both flag expressions evaluate to false and true here, and the same holds for
            // DateUpdate. Name differs: both of its flags are true.
            grid.SetTextColumn(DataObject.GetFieldInfo("Code"), "False" == "True", "True" != "False");
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), "True" == "True", "True" != "False");
            grid.SetTextColumn(DataObject.GetFieldInfo("DateUpdate"), "False" == "True", "True" != "False");
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsLand"));
            // Columns must be registered before BindData is called, because it binds the grid to
            // the columns defined above.
            grid.BindData();
        }
        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Project_Type(GARRERIAMain);
            // The cast succeeds because DataObject was just created as a Dm_Pr_Project_Type.
            obj = (Dm_Pr_Project_Type)DataObject;
        }

     
        #endregion

        #region Other
        /// <summary>
        /// Lookup and edit-detail form types for other tables are resolved by table name through
        /// GetTypeDic.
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
        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components container when it exists, then defers to the base form.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Edit List  Dm_Pr_Project_Type";
            this.Name = "Edit List  Dm_Pr_Project_Type";
        }

        #endregion


        #region Edit Custom Code
        #endregion
    }

}
