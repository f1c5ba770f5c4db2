// Column names Dm_Shift_Config.cs lists as fields_X: the column after the prefix.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Shift_Config
    {
        private const string fields_ID = "ID";
        private const string fields_tran_days = "tran_days";
        private const string fields_dmnsnv = "dmnsnv";
        private const string fields_dmcong = "dmcong";
        private const string fields_state = "state";
        private const string fields_trigia = "trigia";
        private const string fields_note = "note";
        private const string fields_creator = "creator";
    }
}
