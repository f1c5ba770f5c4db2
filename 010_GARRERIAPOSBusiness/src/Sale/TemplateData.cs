/*
 * Plain data holders with no logic. Three request shapes share the same from, to, client_req_id,
 * template_id and dlr members, and each one carries a different template_data object. Their
 * property names are used exactly as written.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Linq;

namespace GARRERIA.POSBusiness.Sale
{
    public class TemplateDataBH
    {
        public string Ten_khach_hang { get; set; }
        public string ma_khach_hang { get; set; }
    }

    /// <summary>
    /// Request whose template_data is a TemplateDataBH.
    /// </summary>
    public class RequestDataBHZNS
    {
        public string from { get; set; }
        public string to { get; set; }
        public string client_req_id { get; set; }
        public string template_id { get; set; }

        /// <summary>
        /// The only non-string member of the requests; its default is 0 unless set.
        /// </summary>
        public int dlr { get; set; }
        public TemplateDataBH template_data { get; set; }
    }
    public class TemplateDataInv
    {
        public string ten_khach_hang { get; set; }
        public string ma_khach_hang { get; set; }
        public string ma_tra_cuu { get; set; }

    }

    /// <summary>
    /// Same shape as RequestDataBHZNS, except that template_data is a TemplateDataInv.
    /// </summary>
    public class RequestDataInvZNS
    {
        public string from { get; set; }
        public string to { get; set; }
        public string client_req_id { get; set; }
        public string template_id { get; set; }

        public int dlr { get; set; }
        public TemplateDataInv template_data { get; set; }
    }
    /// <summary>
    /// Largest payload. Every value, cost included, is held as a string, so any formatting is done
    /// by whoever fills it in.
    /// </summary>
    public class TemplateData
    {
        
        public string ten_khach_hang { get; set; }
        public string ma_khach_hang { get; set; }
        public string thang { get; set; }
        public string nam { get; set; }
        public string ma_san_pham { get; set; }
        public string ten_cua_hang { get; set; }
        public string dia_chi { get; set; }
        public string cost { get; set; }
    }

    /// <summary>
    /// Pairs the shared request members with a TemplateData payload.
    /// </summary>
    public class RequestDataSZN
    {
        public string from { get; set; }
        public string to { get; set; }
        public string client_req_id { get; set; }
        public string template_id { get; set; }

        public int dlr { get; set; }
        public TemplateData template_data { get; set; }
    }
}
