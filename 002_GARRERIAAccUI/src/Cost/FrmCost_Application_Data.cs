using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccUI.Cost
{
    /// <summary>
    /// Shows, read-only, the data a cost application reads from the accounts for the period
    /// (Cost_Application.GetData), from the expense screen (FrmCA_Expense).
    /// </summary>
    public class FrmCost_Application_Data : AccDialog
    {
        private GARRERIADataGrid grid;

        public FrmCost_Application_Data()
        {
        }

        public FrmCost_Application_Data(GARRERIAMain ftsmain, DataTable data)
            : base(ftsmain, DialogResult.OK)
        {
            Name = "FrmCost_Application_Data";
            ClientSize = new System.Drawing.Size(800, ClientSize.Height);
            grid = AddRow(new GARRERIADataGrid(), "grid", 400);
            grid.CreateGrid(data);
            AccGrid.AddColumns(GARRERIAMain, grid, AccGrid.FieldsOf(data), data);
            grid.BindDataTable();
            grid.ViewGrid.OptionsBehavior.Editable = false;
            btnCancel.Visible = false;
            LoadLayout();
        }
    }
}
