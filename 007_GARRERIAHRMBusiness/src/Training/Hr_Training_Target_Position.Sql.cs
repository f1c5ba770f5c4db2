namespace GARRERIA.HRMBusiness.Training
{
    public partial class Hr_Training_Target_Position
    {
        /// <summary>The statement LoadData runs: the rows of this object's table (written from its caller).</summary>
        private string GetSQLStringLoadData()
        {
            return "SELECT * FROM " + this.TableName;
        }
    }
}
