/*
 * Plain data classes that nest as GeocodeResponse.results[i].geometry.location, ending in a
 * Location whose lat and lng are doubles, with status holding text beside the results. Each
 * property only reads or writes its backing field, with no checks. An unset results or geometry
 * therefore stays null, and an unset lat or lng reads 0.
 */
namespace GARRERIA.HRMBusiness.BRATENO
{
    public class GeocodeResponse
    {
        private string _status;
        private GARRERIA.HRMBusiness.BRATENO.GeocodeResult[] _results;

        public string status
        {
            get => 
                this._status;
            set => 
                this._status = value;
        }

        public GARRERIA.HRMBusiness.BRATENO.GeocodeResult[] results
        {
            get => 
                this._results;
            set => 
                this._results = value;
        }
    }

    public class Geometry
    {
        private GARRERIA.HRMBusiness.BRATENO.Location _location;

        public GARRERIA.HRMBusiness.BRATENO.Location location
        {
            get => 
                this._location;
            set => 
                this._location = value;
        }
    }

    public class GeocodeResult
    {
        private GARRERIA.HRMBusiness.BRATENO.Geometry _geometry;

        public GARRERIA.HRMBusiness.BRATENO.Geometry geometry
        {
            get => 
                this._geometry;
            set => 
                this._geometry = value;
        }
    }

    /// <summary>
    /// lat and lng are stored as double, so a value such as 21.0285 keeps its decimal places
    /// instead of being cut to a whole number.
    /// </summary>
    public class Location
    {
        private double _lat;
        private double _lng;

        public double lat
        {
            get => 
                this._lat;
            set => 
                this._lat = value;
        }

        public double lng
        {
            get => 
                this._lng;
            set => 
                this._lng = value;
        }
    }
}
