/*
 * Links a result to its location, which stays null until assigned.
 */
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Geometry
    {
        private Location _location;

        public Location location
        {
            get { return _location; }
            set { _location = value; }
        }
    }
}
