// Members the other pieces of Json_Data use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.Common
{
    partial class Json_Data
    {
        public bool Is_Foreign { get; set; }
    }
}
