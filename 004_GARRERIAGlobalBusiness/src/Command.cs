using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global
{
    /// <summary>
    /// A SQL command with its parameters, kept in the data log (table name COMMAND) so that the
    /// other sites can run the same change.
    /// </summary>
    [Serializable()]
    public class Command : IHead
    {
        private DataState mDataState = DataState.NONE;
        private object mIdValue = string.Empty;
        private List<Parameter> mParameters = new List<Parameter>();

        public Command()
        {
        }

        public Command(string commandtext, int commandtimeout, CommandType commandtype, object connection, UpdateRowSource updatedrowsource)
        {
            CommandText = commandtext;
            CommandTimeout = commandtimeout;
            CommandType = commandtype;
            UpdatedRowSource = updatedrowsource;
        }

        [Category("Define")]
        public DataState DataState { get { return this.mDataState; } set { this.mDataState = value; } }
        [Browsable(false)]
        public object IdValue { get { return this.mIdValue; } set { this.mIdValue = value; } }

        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; }
        public UpdateRowSource UpdatedRowSource { get; set; }
        public List<Parameter> Parameters { get { return this.mParameters; } set { this.mParameters = value; } }
    }

    /// <summary>
    /// A parameter of a Command, as DbParameter describes it.
    /// </summary>
    [Serializable()]
    public class Parameter
    {
        public Parameter()
        {
        }

        public Parameter(DbType dbtype, ParameterDirection direction, string parametername, int size, string sourcecolumn, bool sourcecolumnnullmapping, DataRowVersion sourceversion, object value)
        {
            DbType = dbtype;
            Direction = direction;
            ParameterName = parametername;
            Size = size;
            SourceColumn = sourcecolumn;
            SourceColumnNullMapping = sourcecolumnnullmapping;
            SourceVersion = sourceversion;
            Value = value;
        }

        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        public string ParameterName { get; set; }
        public int Size { get; set; }
        public string SourceColumn { get; set; }
        public bool SourceColumnNullMapping { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public object Value { get; set; }
    }
}
