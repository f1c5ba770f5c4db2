/*
 * Wraps one result's geometry, the step between a response and its coordinates.
 */
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class GeocodeResult
    {
        private Geometry _geometry;

        public Geometry geometry
        {
            get { return _geometry; }
            set { _geometry = value; }
        }
    }
}
