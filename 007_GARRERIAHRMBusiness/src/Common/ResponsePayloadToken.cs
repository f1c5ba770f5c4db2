/*
 * Groups the ids, JSON content, case Guid and status string for one response to a document
 * request, as plain settable properties with no checks.
 */
using System;
using DevExpress.DataAccess.Native.Json;

namespace GARRERIA.HRMBusiness.Common
{
    public class ResponsePayloadToken
    {
        public string OriginalDocumentID
        {
            get;
            set;
        }
        /// <summary>
        /// JObject resolves to the DevExpress JSON namespace imported above.
        /// </summary>
        public JObject Document_Content
        {
            get;
            set;
        }
        public string RequestID
        {
            get;
            set;
        }
        public string ResponseID
        {
            get;
            set;
        }

        public Guid CaseID
        {
            get;
            set;
        }

        public string Status
        {
            get;
            set;
        }
    }
}
