/*
 * Reads cells from a DataRow as a decimal, as a raw object or as display text, and defines NTuple,
 * an array-backed tuple with element-by-element equality. NTuple overrides Equals and GetHashCode
 * consistently, so it works as a key in hash-based collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Security.Cryptography;
using CastHelpers;

namespace GARRERIA.Base.Business
{
    public partial class MiroRiaFormulaColumn
    {
        private sealed partial class ColumnDecimalReader
        {
            /// <summary>
            /// Convert.ToDecimal throws InvalidCastException on a DBNull cell, so the column must
            /// hold a value.
            /// </summary>
            internal decimal ReadDecimal2(DataRow row)
            {
                return Convert.ToDecimal(row[AggregateTargetColumn]);
            }
        }

        private sealed class RowBinding
        {
            public DataRow Row;

            internal object GetValue(string columnName)
            {
                return Row[columnName];
            }
        }

        private sealed class ColumnMatch
        {
            public string ColumnName;

            internal string FormatValue(DataRow row)
            {
                object cellValue = row[ColumnName];
                if (cellValue == null)
                    return "";
                // DateTime cells are formatted with a fixed format string from the string table,
                // and every other value uses its own ToString.
                if (cellValue is DateTime)
                {
                    DateTime date = (DateTime)cellValue;
                    return date.ToString(StringTable.ReadInternedString(460049));
                }
                return cellValue.ToString();
            }
        }
    }
    public class NTuple<T> : IEquatable<NTuple<T>>
    {
        public readonly T[] Values;

        public NTuple(IEnumerable<T> values)
        {
            // The sequence is copied into an array once, so later changes to the source enumerable
            // do not affect this tuple.
            this.Values = values.ToArray();
        }

        public override bool Equals(object obj)
        {
            // NTuple does not overload ==, so this is a reference check used as a fast path.
            if (this == obj)
                return true;
            if (obj == null)
                return false;

            return this.Equals(obj as NTuple<T>);
        }

        public bool Equals(NTuple<T> other)
        {
            if (this == other)
                return true;
            if (other == null)
                return false;

            var N = this.Values.Length;
            if (N != other.Values.Length)
                return false;
            for (int i = 0; i < N; i++)
            {
                if (!Object.Equals(this.Values[i], other.Values[i]))
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Multiply-by-31 hash, e.g. int values [2, 3]: 31*1+2 = 33, then 31*33+3 = 1026. It
            // wraps on overflow in the default unchecked context, and null elements add 0.
            int h = 1;
            foreach (T x in this.Values)
                h = 31 * h + (x == null ? 0 : x.GetHashCode());
            return h;
        }
    }

}
