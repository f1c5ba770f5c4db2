// The list of business objects that the HR and recruitment import classes save together
// (new GARRERIACollection<ObjectBase>(), Add, foreach).
namespace GARRERIA.HRMBusiness
{
    public class GARRERIACollection<T> : System.Collections.Generic.List<T>
    {
    }
}
