// Members the other pieces of Import_Dm_From_Excel use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_Dm_From_Excel
    {
        private System.DateTime _Datetime;
        private decimal _Decim;
        private System.DateTime _DatetimeTemp;
        private decimal _decimalTemp;
        private int _IntTemp;
        private short _shortTemp;
        private string _otherIDColumn;
        private System.DateTime _datetime;
        private decimal _decimal;
        private short _short;
        private int _Int;
        private short _Int16;
        private System.DateTime _DateTime;
        private decimal _Dec;
        private System.DateTime _date;
        private short _smallint;
        private System.DateTime tmp_datetime;

        // Other names the pieces give the program main this import works on.
        private GARRERIA.Base.Systems.GARRERIAMain cba4b49730de401a0c4073afab4cecdad { get { return garreriaMain; } }
        private GARRERIA.Base.Systems.GARRERIAMain _GARRERIAMain { get { return garreriaMain; } }
        private GARRERIA.Base.Systems.GARRERIAMain mpGarreriaMain { get { return garreriaMain; } }
    }
}
