/*
 * Stores one point as latitude and longitude doubles, the end of the response, result, geometry
 * chain.
 */
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Location
    {
        /// <summary>
        /// Both default to 0 until set.
        /// </summary>
        private double _lat;
        private double _lng;

        public double lat
        {
            get { return _lat; }
            set { _lat = value; }
        }

        public double lng
        {
            get { return _lng; }
            set { _lng = value; }
        }
    }
}
