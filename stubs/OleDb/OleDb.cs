// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which Mono does not implement.
// Only the members the client calls are here; each hands on to Mono.Data.Sqlite, and the Jet
// dialect of the client's SQL is rewritten to SQLite's before it runs.
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Date = 7 }

    public sealed class OleDbConnection
    {
        internal SqliteConnection Inner;
        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public void Open()
        {
            // Only Data Source is read, and its backslashes become slashes. Provider is ignored
            // and the file opens as SQLite, with FailIfMissing set, so a missing file makes Open
            // throw, as the real provider does.
            Match m = Regex.Match(ConnectionString ?? "", @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
            if (!m.Success) throw new InvalidOperationException("No Data Source in the connection string.");
            string file = m.Groups[1].Value.Replace('\\', '/');
            Inner = new SqliteConnection("Data Source=" + file + ";Version=3;FailIfMissing=True");
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null) Inner.Close();
        }
    }

    public sealed class OleDbParameter
    {
        public object Value;
        public OleDbType OleDbType { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly Collections.Generic.List<OleDbParameter> Items = new Collections.Generic.List<OleDbParameter>();

        /// <summary>
        /// The name is dropped, whereas the real collection keeps it as ParameterName. Values bind
        /// only by their order to the ? markers, which is also how the real provider binds them.
        /// </summary>
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = new OleDbParameter { Value = value };
            Items.Add(p);
            return p;
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        readonly string sql;
        readonly OleDbConnection conn;
        SqliteCommand inner;
        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbCommand(string sql, OleDbConnection conn)
        {
            this.sql = sql;
            this.conn = conn;
            Parameters = new OleDbParameterCollection();
        }

        internal SqliteCommand Build()
        {
            if (inner != null) inner.Dispose();
            inner = new SqliteCommand(ToSqlite(sql), conn.Inner);
            for (int i = 0; i < Parameters.Items.Count; i++)
            {
                OleDbParameter p = Parameters.Items[i];
                SqliteParameter sp = inner.Parameters.AddWithValue("@p" + i, p.Value);
                if (p.OleDbType == OleDbType.Date) sp.DbType = DbType.DateTime;
            }
            return inner;
        }

        public int ExecuteNonQuery()
        {
            return Build().ExecuteNonQuery();
        }

        public void Dispose()
        {
            if (inner != null) inner.Dispose();
        }

        /// <summary>
        /// Rewrites Jet SQL outside quoted text: "Delete * from" to "Delete from", #date# to an
        /// ISO date text, + to ||, and each ? to a numbered parameter.
        /// </summary>
        internal static string ToSqlite(string jet)
        {
            jet = Regex.Replace(jet, @"^\s*Delete\s+\*\s+from", "Delete from", RegexOptions.IgnoreCase);
            StringBuilder sb = new StringBuilder();
            int n = 0;
            for (int i = 0; i < jet.Length; i++)
            {
                char c = jet[i];
                if (c == '\'')
                {
                    // Copies the quoted text as it is; a doubled quote stays inside it.
                    int end = i + 1;
                    while (end < jet.Length && !(jet[end] == '\'' && (end + 1 == jet.Length || jet[end + 1] != '\'')))
                        end += jet[end] == '\'' ? 2 : 1;
                    end = Math.Min(end, jet.Length - 1);
                    sb.Append(jet, i, end - i + 1);
                    i = end;
                }
                else if (c == '#' && jet.IndexOf('#', i + 1) > i)
                {
                    int end = jet.IndexOf('#', i + 1);
                    DateTime d = DateTime.Parse(jet.Substring(i + 1, end - i - 1), CultureInfo.CurrentCulture);
                    sb.Append("'").Append(d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append("'");
                    i = end;
                }
                else if (c == '+') sb.Append("||");
                else if (c == '?') sb.Append("@p").Append(n++);
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public sealed class OleDbDataAdapter
    {
        readonly OleDbCommand cmd;

        public OleDbDataAdapter(OleDbCommand cmd)
        {
            this.cmd = cmd;
        }

        public int Fill(DataSet ds, string table)
        {
            using (SqliteDataAdapter a = new SqliteDataAdapter(cmd.Build()))
                return a.Fill(ds, table);
        }
    }
}
