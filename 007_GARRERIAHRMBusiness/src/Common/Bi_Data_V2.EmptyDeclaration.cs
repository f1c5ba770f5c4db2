namespace GARRERIA.HRMBusiness.Common
{
    public partial class Bi_Data_V2
    {
    }
}
