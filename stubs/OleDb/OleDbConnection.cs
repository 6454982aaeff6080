// Stand-in for System.Data.OleDb.OleDbConnection and OleDbTransaction (the Jet 4.0 OLE DB
// provider, which Mono does not implement). The .mdb/.ssp files are SQLite databases; this class
// takes the file from the Jet connection string's "Data Source=" and opens it through
// Mono.Data.Sqlite. Compiled as source into the program.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        string connectionString = "";
        internal SqliteConnection Inner;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { this.connectionString = connectionString ?? ""; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        /// <summary>The file named by "Data Source=", with Windows separators turned to '/'.</summary>
        public override string DataSource
        {
            get
            {
                foreach (string part in connectionString.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                        return part.Substring(eq + 1).Trim().Replace('\\', '/');
                }
                return "";
            }
        }

        public override string Database { get { return DataSource; } }
        public override string ServerVersion { get { return "04.00.0000"; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public override void Open()
        {
            if (Inner != null)
                throw new InvalidOperationException("The connection is already open.");
            // Like Jet, a missing file is an error (SQLite would create it). A locked file waits 2 s
            // at most, where a longer wait would freeze the screens.
            var conn = new SqliteConnection("Data Source=" + DataSource + ";FailIfMissing=True;Default Timeout=2");
            conn.Open();
            Inner = conn;
        }

        public override void Close()
        {
            if (Inner == null) return;
            Inner.Close();
            Inner.Dispose();
            Inner = null;
        }

        public new OleDbTransaction BeginTransaction()
        {
            if (Inner == null)
                throw new InvalidOperationException("BeginTransaction requires an open connection.");
            // Deferred, as Jet locks nothing when a transaction begins: another connection may
            // still write until this one does.
            return new OleDbTransaction(this, Inner.BeginTransaction(true));
        }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(); }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand("", this); }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection connection;
        internal SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        bool completed;

        /// <summary>The connection, or null once the transaction is committed or rolled back.</summary>
        public new OleDbConnection Connection { get { return completed ? null : connection; } }
        protected override DbConnection DbConnection { get { return Connection; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }
        public override void Commit() { Inner.Commit(); completed = true; }
        public override void Rollback() { Inner.Rollback(); completed = true; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
