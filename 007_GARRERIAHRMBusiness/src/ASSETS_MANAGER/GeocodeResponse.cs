/*
 * Holds a status string beside an array of results, and each result leads through its geometry to
 * a location.
 */
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class GeocodeResponse
    {
        private string _status;
        private GeocodeResult[] _results;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Stays null until assigned, so readers must check it.
        /// </summary>
        public GeocodeResult[] results
        {
            get { return _results; }
            set { _results = value; }
        }

    }
}
