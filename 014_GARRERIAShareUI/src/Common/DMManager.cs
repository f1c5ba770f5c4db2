/*
 * Moves a record's key value from oldid to newid across the database. ChangeID first copies the
 * row under the new key through ChangeONEToONE. It then rewrites each referencing column listed in
 * tFMS9010 and finally deletes the old row. The updates and the delete share a transaction whose
 * kind depends on WorkingMode. ChangePRDetail drives ChangeID for tIFR2030 from rows of tFMS9010.
 * The order matters: the new row exists before references are switched, and the old row is removed
 * only after they are.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.ShareUI.Common{
    public class DMManager{
        /// <summary>
        /// Shared main object that supplies DbMain, TableManager and ExceptionManager to every
        /// method here.
        /// </summary>
        private GARRERIAMain _GARRERIAMain;
        public DMManager(GARRERIAMain ftsmain){
            _GARRERIAMain = ftsmain;
        }
        public void ChangeID(string tablename, string oldid, string newid){
            string PKey = _GARRERIAMain.TableManager.GetKeyColumn(tablename);
            //Lay cac ban ghi ON-ONE
            this.ChangeONEToONE(tablename, PKey, oldid, newid);

            // Each tFMS9010 row whose REFTABLE is tablename gives a table (CTLTYPE) and a column
            // (COLUMNID) that hold references. This lookup runs before the transaction is opened.
            DbCommand _cmdref = _GARRERIAMain.DbMain.GetSqlStringCommand("select COLUMNID,CTLTYPE from tFMS9010 (NOLOCK) where REFTABLE=@REFTABLE");
            _GARRERIAMain.DbMain.AddInParameter(_cmdref, "REFTABLE", DbType.String, tablename);
            DataTable Dt = _GARRERIAMain.DbMain.LoadDataTable(_cmdref, "GetAll");
            DbTransaction _translocal = null;
            try{

                using (DbConnection con = _GARRERIAMain.DbMain.CreateConnection()){
                    // Share mode opens its own connection and passes the local transaction to each
                    // ExecuteNonQuery. Other modes use DbMain's online transaction, and
                    // _translocal stays null.
                    if (_GARRERIAMain.DbMain.WorkingMode == WorkingModeType.Share){
                        con.Open();
                        _translocal = con.BeginTransaction();
                    }else{
                        _GARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    // For example, the row CTLTYPE=tB, COLUMNID=MAKH builds "UPDATE tB SET
                    // MAKH=@NEWID WHERE MAKH=@OLDID". The same column name is used on both sides
                    // of the update.
                    foreach (DataRow _dr in Dt.Rows){
                        string[] _par = new string[10];
                        _par[0] = "UPDATE ";
                        _par[1] = _dr["CTLTYPE"]?.ToString();
                        _par[2] = " SET ";
                        _par[3] = _dr["COLUMNID"]?.ToString(); //cot
                        _par[4] = "=";
                        _par[5] = "@NEWID"; //ID moi
                        _par[6] = " WHERE ";
                        _par[7] = _dr["COLUMNID"]?.ToString(); //COT
                        _par[8] = "=";
                        _par[9] = "@OLDID"; //ID can doi
                        string _sql = string.Concat(_par);
                        DbCommand _cmdupdate = _GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                        _GARRERIAMain.DbMain.AddInParameter(_cmdupdate, "NEWID", DbType.String, newid);
                        _GARRERIAMain.DbMain.AddInParameter(_cmdupdate, "OLDID", DbType.String, oldid);
                        int _result = _GARRERIAMain.DbMain.ExecuteNonQuery(_cmdupdate, _translocal);
                    }

                    //---- CHANGE PRIMARY KEY
                    string[] _parpk = new string[6];
                    // The old row is deleted by its key column only after all references have been
                    // moved to newid.
                    _parpk[0] = "DELETE FROM ";
                    _parpk[1] = tablename;
                    _parpk[2] = " WHERE ";
                    _parpk[3] = PKey; //cot
                    _parpk[4] = "=";
                    _parpk[5] = "@OLDID"; //ID can doi
                    string _sqlpk = string.Concat(_parpk);
                    DbCommand _cmdpk = _GARRERIAMain.DbMain.GetSqlStringCommand(_sqlpk);
                    _GARRERIAMain.DbMain.AddInParameter(_cmdpk, "OLDID", DbType.String, oldid);
                    int _resultpk = _GARRERIAMain.DbMain.ExecuteNonQuery(_cmdpk, _translocal);
                    if (_GARRERIAMain.DbMain.WorkingMode == WorkingModeType.Share){
                        _translocal.Commit();
                    }else{
                        _GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            } catch (Exception ex){
                // Errors are reported through ExceptionManager and are not rethrown. Any failure
                // of the rollback itself is ignored.
                _GARRERIAMain.ExceptionManager.ProcessException(ex);
                try{
                    _translocal.Rollback();
                } catch (Exception){ }
            }
        }
        /// <summary>
        /// Loads the rows keyed by either id. If a row under newid already exists, nothing is
        /// written. If only the old row exists, a copy of it is inserted with its key replaced by
        /// newid. If neither exists, nothing happens.
        /// </summary>
        private void ChangeONEToONE(string tablename, string PKey, string oldid, string newid){
            string[] _par = new string[10];
            _par[0] = "SELECT * FROM ";
            _par[1] = tablename;
            _par[2] = " WHERE ";
            _par[3] = PKey;
            _par[4] = "=";
            _par[5] = "@OLDID";
            _par[6] = " OR ";
            _par[7] = PKey;
            _par[8] = "=";
            _par[9] = "@NEWID";
            DbCommand _cmd = _GARRERIAMain.DbMain.GetSqlStringCommand(string.Concat(_par));
            _GARRERIAMain.DbMain.AddInParameter(_cmd, "OLDID", DbType.String, oldid);
            _GARRERIAMain.DbMain.AddInParameter(_cmd, "NEWID", DbType.String, newid);
            DataTable _dt = _GARRERIAMain.DbMain.LoadDataTable(_cmd, tablename);
            DataColumn[] _keys = new DataColumn[1];
            _keys[0] = _dt.Columns[PKey];
            // Setting the primary key on PKey is what lets Rows.Find look rows up by key value.
            _dt.PrimaryKey = _keys;
            DataRow _newrow = _dt.Rows.Find(newid);
            if (_newrow == null) {
                DataRow _oldrow = _dt.Rows.Find(oldid);
                if (_oldrow != null) {
                    _newrow = _dt.NewRow();
                    // The cloned ItemArray gives the new row every value of the old row, and only
                    // the key is then overwritten.
                    _newrow.ItemArray = (object[])_oldrow.ItemArray.Clone();
                    _newrow[PKey] = newid;
                    _dt.Rows.Add(_newrow);

                    // The table is written back with an insert command built for tablename; the
                    // copied row is the only row added to _dt.
                    int _result = _GARRERIAMain.DbMain.UpdateTable(_dt, _GARRERIAMain.DbMain.CreateInsertCommand(tablename, _dt, ""), null, null, UpdateBehavior.Continue);
                }
            }
        }

        public void ChangePRDetail(){
            // For each matching tFMS9010 row, ChangeID runs on tIFR2030 with the COLUMNCURRRENT
            // value as the old id and the COLUMNREFERENCE value as the new id.
            DataTable ALLDt = _GARRERIAMain.DbMain.LoadDataTable(_GARRERIAMain.DbMain.GetSqlStringCommand("SELECT REFTABLE,COLUMNCURRRENT,COLUMNREFERENCE FROM tFMS9010 (NOLOCK) WHERE [TABLEREFERENCE]=N'tIFR2030' AND [COLUMNREFERENCE]=N'SOCTIEU' AND [COLUMNCURRRENT]=N'SOCTIEU' AND [COLUMNID]=N'SOCTIEU'"), "GetAll");
            foreach (DataRow _dr in ALLDt.Rows){
                this.ChangeID("tIFR2030", _dr["COLUMNCURRRENT"].ToString(), _dr["COLUMNREFERENCE"].ToString());
            }
        }
    }
}
