// The statement templates that Hr_Building_Provider_Detail.LoadData fills with its table name
// (<<TABLENAME>>): one supplier (a WHERE on pr_key follows) or the whole list.
namespace GARRERIA.HRMBusiness.Building
{
    public partial class Hr_Building_Provider_Detail
    {
        const string strmstquery = "SELECT * FROM <<TABLENAME>>";
        const string doretrievequery = "SELECT * FROM <<TABLENAME>>";
    }
}
