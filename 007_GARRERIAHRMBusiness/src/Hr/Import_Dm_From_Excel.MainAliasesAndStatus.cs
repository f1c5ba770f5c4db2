// More members the pieces of Import_Dm_From_Excel use and no piece of the first commit declares: other
// names the pieces give the program main, the number and date separator read from a cell, and the status
// texts written into the rows (message ids: each is its own name).
namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_Dm_From_Excel
    {
        private GARRERIA.Base.Systems.GARRERIAMain _model { get { return garreriaMain; } }
        private GARRERIA.Base.Systems.GARRERIAMain _th { get { return garreriaMain; } }
        private GARRERIA.Base.Systems.GARRERIAMain v_main { get { return garreriaMain; } }
        private GARRERIA.Base.Systems.GARRERIAMain _garreriaMain { get { return garreriaMain; } }
        private int _int;
        private char _Separator = '/';
        private const string _StatusText1 = "_StatusText1";
        private const string _StatusText2 = "_StatusText2";
        private const string _StatusText3 = "_StatusText3";
        private const string _MaxDate = "_MaxDate";
        private const string _NewDate = "_NewDate";
        private const string _AutoCode = "_AutoCode";
        private const string _done = "_done";
        private const string _error = "_error";
        private const string _message = "_message";
        private const string v_fstatus_addnew = "v_fstatus_addnew";
        private const string v_fstatus_update = "v_fstatus_update";
        private const string v_fstatus_notfound = "v_fstatus_notfound";
    }
}
