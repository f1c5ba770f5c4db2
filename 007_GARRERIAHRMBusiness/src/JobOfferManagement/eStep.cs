/*
 * Holds id, name and mail strings, set by the constructor and settable later.
 */
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class eStep
    {
        /// <summary>
        /// Stores each argument as given, nulls included.
        /// </summary>
        public eStep(string id, string name, string mail)
        {
            Id = id;
            Name = name;
            Mail = mail;
        }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Mail { get; set; }
    }
}
