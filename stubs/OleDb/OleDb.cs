// Stand-in for the Access engine behind System.Data.OleDb: Mono has no OleDb (a constructed OleDbConnection even
// kills the process when it is finalized), and the Access engine is a host these machines lack. Compiled into the
// program under the same full names, with only the members the program calls, it hands on to Mono.Data.Sqlite:
// the connection string's Data Source (|DataDirectory|\x.accdb) becomes the SQLite file x.sqlite beside it, and a
// connection string that is a bare name (no Data Source, as a token) the file of that name beside the exe, created
// with the tables of Schema.cs when new; the given SQL runs as it is, its `?` markers bound by position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public void Open()
        {
            if (sqlite != null) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            object source = "|DataDirectory|\\" + ConnectionString;   // a bare name (a token) names the database file itself
            if (ConnectionString.Contains("="))
            {
                var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
                if (!builder.TryGetValue("Data Source", out source) || string.IsNullOrEmpty(source as string))
                    throw new InvalidOperationException("The connection string names no Data Source.");
            }
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            string path = ((string)source).Replace("|DataDirectory|", dir.TrimEnd('\\', '/') + "\\").Replace('\\', Path.DirectorySeparatorChar);
            path = Path.ChangeExtension(path, ".sqlite");
            bool create = !File.Exists(path);
            var c = new SqliteConnection("Data Source=" + path + ";Version=3");
            c.Open();
            if (create)
                using (var cmd = new SqliteCommand(Schema.Sql, c)) cmd.ExecuteNonQuery();
            sqlite = c;
        }

        public void Close()
        {
            sqlite?.Dispose();
            sqlite = null;
        }

        public void Dispose() => Close();
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var p = new OleDbParameter(parameterName, value);
            Add(p);
            return p;
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        // OleDb binds `?` by position: each `?` outside a quoted text becomes @p0, @p1, ... in order.
        SqliteCommand Build()
        {
            if (Connection?.sqlite == null) throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            var sql = new StringBuilder();
            int n = 0;
            char quote = '\0';
            foreach (char ch in CommandText)
            {
                if (quote != '\0') { if (ch == quote) quote = '\0'; }
                else if (ch == '\'' || ch == '"') quote = ch;
                else if (ch == '?') { sql.Append("@p").Append(n++); continue; }
                sql.Append(ch);
            }
            var cmd = new SqliteCommand(sql.ToString(), Connection.sqlite);
            for (int i = 0; i < n && i < Parameters.Count; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, Parameters[i].Value ?? DBNull.Value));
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build()) return cmd.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader() => new OleDbDataReader(Build());

        public void Dispose() { }
    }

    /// <summary>The SQLite reader under the OleDb name.</summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly SqliteCommand cmd;
        readonly DbDataReader r;
        internal OleDbDataReader(SqliteCommand cmd) { this.cmd = cmd; r = cmd.ExecuteReader(); }

        public override void Close() { r.Close(); cmd.Dispose(); }
        public override int Depth => r.Depth;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override object this[int ordinal] => r[ordinal];
        public override object this[string name] => r[name];
        public override bool GetBoolean(int i) => r.GetBoolean(i);
        public override byte GetByte(int i) => r.GetByte(i);
        public override long GetBytes(int i, long o, byte[] b, int bo, int l) => r.GetBytes(i, o, b, bo, l);
        public override char GetChar(int i) => r.GetChar(i);
        public override long GetChars(int i, long o, char[] b, int bo, int l) => r.GetChars(i, o, b, bo, l);
        public override string GetDataTypeName(int i) => r.GetDataTypeName(i);
        public override DateTime GetDateTime(int i) => r.GetDateTime(i);
        public override decimal GetDecimal(int i) => r.GetDecimal(i);
        public override double GetDouble(int i) => r.GetDouble(i);
        public override IEnumerator GetEnumerator() => r.GetEnumerator();
        public override Type GetFieldType(int i) => r.GetFieldType(i);
        public override float GetFloat(int i) => r.GetFloat(i);
        public override Guid GetGuid(int i) => r.GetGuid(i);
        public override short GetInt16(int i) => r.GetInt16(i);
        public override int GetInt32(int i) => r.GetInt32(i);
        public override long GetInt64(int i) => r.GetInt64(i);
        public override string GetName(int i) => r.GetName(i);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();
        public override string GetString(int i) => r.GetString(i);
        public override object GetValue(int i) => r.GetValue(i);
        public override int GetValues(object[] values) => r.GetValues(values);
        public override bool IsDBNull(int i) => r.IsDBNull(i);
        public override bool NextResult() => r.NextResult();
        public override bool Read() => r.Read();
    }
}
