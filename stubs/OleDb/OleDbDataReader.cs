// Stand-in for System.Data.OleDb.OleDbDataReader (Jet 4.0 OLE DB provider) over a Mono.Data.Sqlite
// reader. Values come back as Jet gives them: yes/no columns as bool (stored -1/0, or the text
// 'True'/'False' that bool.ToString() writes), date columns as DateTime from the text they hold.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly SqliteCommand command;
        readonly SqliteDataReader inner;
        readonly CommandBehavior behavior;
        readonly OleDbConnection connection;

        internal OleDbDataReader(SqliteCommand command, SqliteDataReader inner, CommandBehavior behavior, OleDbConnection connection)
        {
            this.command = command;
            this.inner = inner;
            this.behavior = behavior;
            this.connection = connection;
        }

        public override object GetValue(int ordinal)
        {
            if (inner.IsDBNull(ordinal)) return DBNull.Value;
            Type type = inner.GetFieldType(ordinal);
            if (type == typeof(bool))
            {
                try { return inner.GetInt64(ordinal) != 0; }
                catch (InvalidCastException)
                {
                    string text = inner.GetString(ordinal).Trim();
                    return text == "-1" || text == "1" || text.Equals("True", StringComparison.OrdinalIgnoreCase)
                        || text.Equals("Yes", StringComparison.OrdinalIgnoreCase);
                }
            }
            if (type == typeof(DateTime))
            {
                string text;
                try { text = inner.GetString(ordinal); }
                catch (InvalidCastException) { return DateTime.FromOADate(inner.GetDouble(ordinal)); }
                DateTime value;
                if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                    || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                    return value;
                return DBNull.Value;
            }
            return inner.GetValue(ordinal);
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        /// <summary>
        /// The typed getters pass GetValue through Convert, so a long read by GetInt32 or a 1 read
        /// by GetBoolean succeeds here, whereas the real reader throws InvalidCastException unless
        /// the column already holds that type.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        /// <summary>
        /// A null field gives an empty string here, because Convert.ToString turns DBNull into one,
        /// whereas the real GetString throws on a null field.
        /// </summary>
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

        public override int FieldCount { get { return inner.FieldCount; } }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }

        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override int Depth { get { return 0; } }
        public override bool Read() { return inner.Read(); }
        public override bool NextResult() { return inner.NextResult(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override void Close()
        {
            if (inner.IsClosed) return;
            inner.Close();
            command.Dispose();
            if ((behavior & CommandBehavior.CloseConnection) != 0)
                connection.Close();
        }
    }
}
