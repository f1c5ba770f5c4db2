// Members the other pieces of Import_Dm_From_Excel use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_Dm_From_Excel
    {
        private int _GroupType;
        private short _OrderNoPath;
        private const string SUCCSSFUL_CONSTANTS = "SUCCSSFUL_CONSTANTS";
        private const string SUCCSSFUL_UPDATE_CONSTANTS = "SUCCSSFUL_UPDATE_CONSTANTS";
        private const string STATUS_ERROR_COLNOTSEXIST = "STATUS_ERROR_COLNOTSEXIST";
        private int _character;
        private decimal f_Salary_Current;
        private int f_Current_WorkPlace_ID;
        private short f_Position_ID;
    }
}
