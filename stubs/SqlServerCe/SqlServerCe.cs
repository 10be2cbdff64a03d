// Stand-in for SQL Server Compact 3.5's ADO.NET provider (System.Data.SqlServerCe), which LINQ to SQL
// uses for a database whose name ends in .sdf. SQL Server can't be had here: each class hands every call
// on to SQLite through Mono.Data.Sqlite (DbProviderFactories "Mono.Data.Sqlite"), which runs the SQL that
// LINQ to SQL writes in its Compact mode as it is. web.config registers the factory under the invariant
// name System.Data.SqlServerCe.3.5.
using System.Collections;
using System.Data;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Only CreateConnection is overridden, so CreateCommand, CreateParameter and the other factory
    /// methods keep DbProviderFactory's defaults and return null. System.Data.SqlServerCe's factory
    /// instead returns its own command, parameter and other provider objects.
    /// </summary>
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }
    }

    public sealed class SqlCeConnection : DbConnection
    {
        readonly DbConnection sqlite = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();

        public override string ConnectionString
        {
            get { return sqlite.ConnectionString; }
            set { sqlite.ConnectionString = value; }
        }
        public override string Database { get { return sqlite.Database; } }
        public override string DataSource { get { return sqlite.DataSource; } }
        public override string ServerVersion { get { return sqlite.ServerVersion; } }
        public override ConnectionState State { get { return sqlite.State; } }
        public override void ChangeDatabase(string databaseName) { sqlite.ChangeDatabase(databaseName); }
        public override void Close() { sqlite.Close(); }

        public override void Open()
        {
            sqlite.Open();
            // SQL Server keeps the tables in its schema dbo ([dbo].[Zdjecia]): SQLite finds them there
            // when the same file is attached under that name.
            using (DbCommand attach = sqlite.CreateCommand())
            {
                attach.CommandText = "ATTACH DATABASE (SELECT file FROM pragma_database_list WHERE name = 'main') AS dbo";
                attach.ExecuteNonQuery();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, sqlite.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(this, sqlite.CreateCommand());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) sqlite.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection connection;
        internal readonly DbTransaction Sqlite;

        internal SqlCeTransaction(SqlCeConnection connection, DbTransaction sqlite)
        {
            this.connection = connection;
            Sqlite = sqlite;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Sqlite.IsolationLevel; } }
        public override void Commit() { Sqlite.Commit(); }
        public override void Rollback() { Sqlite.Rollback(); }
    }

    public sealed class SqlCeCommand : DbCommand
    {
        SqlCeConnection connection;
        SqlCeTransaction transaction;
        readonly DbCommand sqlite;

        internal SqlCeCommand(SqlCeConnection connection, DbCommand sqlite)
        {
            this.connection = connection;
            this.sqlite = sqlite;
        }

        public override string CommandText
        {
            get { return sqlite.CommandText; }
            set { sqlite.CommandText = value; }
        }
        public override int CommandTimeout
        {
            get { return sqlite.CommandTimeout; }
            set { sqlite.CommandTimeout = value; }
        }
        public override CommandType CommandType
        {
            get { return sqlite.CommandType; }
            set { sqlite.CommandType = value; }
        }
        public override bool DesignTimeVisible
        {
            get { return sqlite.DesignTimeVisible; }
            set { sqlite.DesignTimeVisible = value; }
        }
        public override UpdateRowSource UpdatedRowSource
        {
            get { return sqlite.UpdatedRowSource; }
            set { sqlite.UpdatedRowSource = value; }
        }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            // Assigning a connection here changes only what this property returns, while the
            // wrapped SQLite command stays bound to the connection it was created from.
            // SqlCeCommand, by contrast, runs on whichever connection is assigned to it.
            set { connection = (SqlCeConnection)value; }
        }
        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (SqlCeTransaction)value;
                sqlite.Transaction = transaction == null ? null : transaction.Sqlite;
            }
        }
        protected override DbParameterCollection DbParameterCollection { get { return sqlite.Parameters; } }

        public override void Cancel() { sqlite.Cancel(); }
        public override void Prepare() { sqlite.Prepare(); }
        /// <summary>
        /// The parameters created and held here are SQLite's own DbParameter objects in SQLite's
        /// collection, whereas the library's command creates and holds SqlCeParameter objects.
        /// </summary>
        protected override DbParameter CreateDbParameter() { return sqlite.CreateParameter(); }
        public override int ExecuteNonQuery() { return sqlite.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return sqlite.ExecuteScalar(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(sqlite.ExecuteReader(behavior));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) sqlite.Dispose();
            base.Dispose(disposing);
        }
    }

    // LINQ to SQL reads its rows through this type's Get* methods (it looks it up by name beside the connection).
    public sealed class SqlCeDataReader : DbDataReader
    {
        readonly DbDataReader sqlite;

        internal SqlCeDataReader(DbDataReader sqlite)
        {
            this.sqlite = sqlite;
        }

        public override int Depth { get { return sqlite.Depth; } }
        public override int FieldCount { get { return sqlite.FieldCount; } }
        public override bool HasRows { get { return sqlite.HasRows; } }
        public override bool IsClosed { get { return sqlite.IsClosed; } }
        public override int RecordsAffected { get { return sqlite.RecordsAffected; } }
        public override object this[int ordinal] { get { return sqlite[ordinal]; } }
        public override object this[string name] { get { return sqlite[name]; } }
        public override bool GetBoolean(int ordinal) { return sqlite.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return sqlite.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return sqlite.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return sqlite.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return sqlite.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return sqlite.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return sqlite.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return sqlite.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return sqlite.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return sqlite.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return sqlite.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return sqlite.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return sqlite.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return sqlite.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return sqlite.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return sqlite.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return sqlite.GetName(ordinal); }
        public override int GetOrdinal(string name) { return sqlite.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return sqlite.GetSchemaTable(); }
        public override string GetString(int ordinal) { return sqlite.GetString(ordinal); }
        public override object GetValue(int ordinal) { return sqlite.GetValue(ordinal); }
        public override int GetValues(object[] values) { return sqlite.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return sqlite.IsDBNull(ordinal); }
        public override bool NextResult() { return sqlite.NextResult(); }
        public override bool Read() { return sqlite.Read(); }
        public override void Close() { sqlite.Close(); }
    }
}
