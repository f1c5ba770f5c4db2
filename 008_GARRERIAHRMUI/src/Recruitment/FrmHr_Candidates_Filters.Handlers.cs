namespace GARRERIA.HRMUI.Recruitment
{
    using System;

    public partial class FrmHr_Candidates_Filters
    {
        /// <summary>The search button (Designer) runs the filter.</summary>
        private void HandleFilterEvent(object sender, EventArgs e)
        {
            Filter();
        }
    }
}
