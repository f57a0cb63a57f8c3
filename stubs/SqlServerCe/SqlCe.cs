// Stand-in for SQL Server Compact's System.Data.SqlServerCe, which only Windows has: the connection
// and command that NHibernate's SqlServerCeDriver makes by name, handing on to Mono.Data.Sqlite.
// The .sdf file is an SQLite database.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe {
    public class SqlCeConnection : DbConnection {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string _connectionString;

        /// <summary>
        /// SQLite opens the file itself, so the Data Source's backslashes become a native path.
        /// </summary>
        public override string ConnectionString {
            get { return _connectionString; }
            set {
                _connectionString = value;
                Inner.ConnectionString = value == null ? null : value.Replace('\\', '/');
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) {
            return Inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand() {
            return new SqlCeCommand { Connection = this };
        }

        protected override void Dispose(bool disposing) {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SqlCeCommand : DbCommand {
        private readonly SqliteCommand _inner = new SqliteCommand();
        private SqlCeConnection _connection;
        private string _commandText;

        /// <summary>
        /// The dialect asks SQL Server's "select @@IDENTITY" for the id of the last insert; SQLite
        /// answers the same with last_insert_rowid().
        /// </summary>
        public override string CommandText {
            get { return _commandText; }
            set {
                _commandText = value;
                _inner.CommandText = value == null ? null : value.Replace("@@IDENTITY", "last_insert_rowid()");
            }
        }

        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return _inner.DesignTimeVisible; } set { _inner.DesignTimeVisible = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }

        protected override DbConnection DbConnection {
            get { return _connection; }
            set {
                _connection = (SqlCeConnection)value;
                _inner.Connection = _connection == null ? null : _connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction {
            get { return _inner.Transaction; }
            set { _inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel() { _inner.Cancel(); }
        public override int ExecuteNonQuery() { return _inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return _inner.ExecuteScalar(); }
        public override void Prepare() { _inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return _inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return _inner.ExecuteReader(behavior); }

        protected override void Dispose(bool disposing) {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The driver looks this type up by name for the SqlDbType it gives large-object parameters;
    /// the mapped columns have none, and the commands take SQLite's own parameters.
    /// </summary>
    public class SqlCeParameter {
        public SqlDbType SqlDbType { get; set; }
    }
}
