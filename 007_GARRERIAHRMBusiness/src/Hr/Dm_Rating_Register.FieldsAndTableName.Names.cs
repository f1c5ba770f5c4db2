// Members the other pieces of Dm_Rating_Register use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Rating_Register
    {
        private const string Fld_Rating_Register_Code = "Rating_Register_Code";
        private const string Fld_Rating_Register_Name = "Rating_Register_Name";
        /// <summary>The table the class stands for, read as Dm_Rating_Register.TableName where no instance is at hand.</summary>
        public new const string TableName = "Dm_Rating_Register";
    }
}
