namespace GARRERIA.HRMUI.HR
{
    public partial class Rpt_Employee_Status
    {
        private System.DateTime startDateStatus = System.DateTime.Today;
        private bool isManager = false;
        private System.Data.DataSet dataSet;
        private System.ComponentModel.IContainer components;
        private System.Data.DataTable dataTable = null;
        private System.String listEmployeeId = System.String.Empty;
        private System.Boolean isEmployee = false;
        private System.Boolean isUsePrkey = false;

    }
}
