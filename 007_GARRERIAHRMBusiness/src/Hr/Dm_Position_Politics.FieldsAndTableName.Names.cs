// Members the other pieces of Dm_Position_Politics use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Position_Politics
    {
        private const string Fld_Position_Politics = "Position_Politics";
        private const string Fld_Position_Type = "Position_Type";
        private const string Fld_Position_Name = "Position_Name";
        private const string Fld_Party_Cell_Name = "Party_Cell_Name";
        private const string Fld_Party_Cell_Type = "Party_Cell_Type";
        /// <summary>The table the class stands for, read as Dm_Position_Politics.TableName where no instance is at hand.</summary>
        public new const string TableName = "Dm_Position_Politics";
    }
}
