/*
 * An editable grid form for training session records. The main constructor loads the session data
 * object, restores the layout and configures the grid. BindGrid maps each session field to a text,
 * date, number, check or multi-column combo column. When a row's position combo changes,
 * GridComboChanged looks up the chosen position and fills that row's position name and Pos_id
 * cells.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmHr_Training_Session_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject. It is assigned only when LoadData
        /// first creates the object, so it stays null until then.
        /// </summary>
        public Hr_Training_Session mHr_Training_Session;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This constructor only builds the components. It neither loads data nor configures the
        /// grid.
        /// </summary>
        public FrmHr_Training_Session_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Training_Session_EditList(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            : base(garreriaMain)
        {
            this.Name = "FrmHr_Training_Session_EditList";
            InitializeComponent();
            // Data is loaded before the layout and grid setup, so DataObject already exists when
            // those steps run.
            LoadData();
            this.LoadLayout();
            this.ConfigGrid();
        }

        public override void LoadData()
        {
            // The first call creates the session object with isempty set to false. Later calls
            // reload it in place through the typed field instead of creating a new one.
            if (DataObject == null)
            {
                DataObject = new Hr_Training_Session(GARRERIAMain, isempty: false);
                mHr_Training_Session = (Hr_Training_Session)DataObject;
            }
            else
                mHr_Training_Session.LoadData();
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), false, true);
            // Position is edited as a combo over the Hr_Position table, showing Name and storing
            // Positionid. That table must be present in the same DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Positionid"), DataObject.DataSet.Tables["Hr_Position"],
                "Name", "Positionid", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProElementName"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PositionName"), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("Signdate"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Fromdate"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Todate"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("Profe_id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ProElement_id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Pos_id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Course_id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Agency_id"), false, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Salary"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Totalexpense"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Tuitionfee"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Decisiondate"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Casedate"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Returndate"), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo("Finished"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Createby"), false, true);
            grid.BindData();
        }

        public override void GridComboChanged(int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol, object row)
        {
            try
            {
                if (ncol.FieldName == "Positionid")
                {
                    // Rows.Find needs a primary key on the table, so the key is set to Positionid
                    // before each lookup.
                    mHr_Training_Session.DataSet.Tables["Hr_Position"].PrimaryKey = new DataColumn[] { mHr_Training_Session.DataSet.Tables["Hr_Position"].Columns["Positionid"] };
                    DataRow r = mHr_Training_Session.DataSet.Tables["Hr_Position"].Rows.Find(((DataRowView)row)["Positionid"].ToString());
                    // If no position matches, the row's PositionName and Pos_id are left as they
                    // were.
                    if (r != null)
                    {
                        // The displayed position name is built from the position's Code through
                        // GetListPositionName, not copied from the position's Name column.
                        grid.SetValue(nrow, grid.ViewGrid.Columns["PositionName"],
                            mHr_Training_Session.GetListPositionName(r["Code"].ToString()));
                        grid.SetValue(nrow, grid.ViewGrid.Columns["Pos_id"], r["Pos_id"].ToString());
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 450);
            this.Text = "FrmHr_Training_Session_EditList";
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit dispose, while the base
            // class is disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
