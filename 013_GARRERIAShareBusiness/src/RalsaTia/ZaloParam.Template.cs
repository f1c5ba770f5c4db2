namespace RalsaTia
{
    public partial class ZaloParam
    {
        /// <summary>The message template the parameters fill (read by name by the HRM messages).</summary>
        public string template_id { get; set; }
    }
}
