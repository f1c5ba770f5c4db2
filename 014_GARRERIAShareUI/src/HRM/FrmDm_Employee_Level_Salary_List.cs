/*
 * Shows employee level salary records in a grid list form. The constructor that takes the main
 * object passes the table name to the base form, then builds the grid's columns, configures the
 * grid and loads its layout, in that order. BindGrid reads DataObject, which LoadData sets, so
 * DataObject must already exist when BindGrid runs. The parameterless constructor only initializes
 * components and does not bind or lay out the grid itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Employee_Level_Salary_List : FrmDataList
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private IContainer components;

        public FrmDm_Employee_Level_Salary_List()
        {
            InitializeComponent();
        }

        public FrmDm_Employee_Level_Salary_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Employee_Level_Salary_List")
        {
            this.InitializeComponent();
            Name = "FrmDm_Employee_Level_Salary_List";
            // The columns are created here, before ConfigGrid and LoadLayout run.
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        #region Load
        /// <summary>
        /// In Selected mode the data object is built over the DataSet and TableName the form
        /// already holds, so the list works on that shared table; any other mode builds one from
        /// GARRERIAMain alone.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == ListMode.SELECT)
            {
                this.DataObject = new Dm_Employee_Level_Salary(this.GARRERIAMain, this.DataSet, this.TableName);
            }
            else
            {
                this.DataObject = new Dm_Employee_Level_Salary(this.GARRERIAMain);
            }
        }
        #endregion

        #region Function
        public override void ShowFormEditor(bool flgnew)
        {
           
        }
        #endregion

        #region BindGrid

        public override void BindGrid()
        {
            // The grid is built over the data object's own DataSet, DataTable and TableName, so a
            // null DataObject would throw a NullReferenceException here.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Both flags compare AllowUpdate with 1, so text columns get true only when
            // AllowUpdate is exactly 1; a value of 0 or 2 passes false for both.
            grid.SetTextColumn(
                this.DataObject.GetFieldInfo("Employee_Code"), this.AllowUpdate == 1, this.AllowUpdate == 1);
            grid.SetTextColumn(
                this.DataObject.GetFieldInfo("Employee_Name"), this.AllowUpdate == 1, (this.AllowUpdate == 1));
            grid.SetDateColumn(
                this.DataObject.GetFieldInfo("Effect_Date"), "", "");
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Wage"), Consts.FormatNumberMoneyUsd);
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Insurance_Wage"), Consts.FormatNumberMoneyUsd);
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Coeffience_Wage"), Consts.FormatNumberMoneyUsd);
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Position_Wage"), Consts.FormatNumberMoneyUsd);
            // This column uses FormatNumberUsd, while the other money and allowance columns use
            // FormatNumberMoneyUsd.
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Phone_Allowance"), Consts.FormatNumberUsd);
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Defense_Allowance"), Consts.FormatNumberMoneyUsd);
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Eat_Allowance"), Consts.FormatNumberMoneyUsd);
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Position_Allowance"), Consts.FormatNumberMoneyUsd);
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Travel_Allowance"), Consts.FormatNumberMoneyUsd);
            grid.SetNumberColumn(
                this.DataObject.GetFieldInfo("Other_Allowance"), Consts.FormatNumberMoneyUsd);
            grid.SetTextColumn(
                this.DataObject.GetFieldInfo("Description"), this.AllowUpdate == 1, (this.AllowUpdate == 1));
            // The check column call takes only the field info and no permission flags.
            grid.SetCheckColumn(
                this.DataObject.GetFieldInfo("Is_Over_Time"));
            grid.SetTextColumn(
                this.DataObject.GetFieldInfo("ID"), this.AllowUpdate == 1, (this.AllowUpdate == 1));

            // Runs after every column is declared, so the bound data is shown with the columns set
            // above.
            grid.BindData();
        }

        #endregion

        public override Type GetFrmDicEditList(string tablename)
        {
            // The editor form type for a table name comes from the GetTypeDic lookup rather than
            // from this form.
            return GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            // The components check lets Dispose(false) skip the container and only release it on
            // an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1296, 668);
            this.Text = "FrmDm_Employee_Level_Salary_List";
        }
       
    }
}
