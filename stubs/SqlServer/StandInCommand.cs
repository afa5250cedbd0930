// Stand-in for SQL Server (see StandInFactory.cs): a command that hands its T-SQL, rewritten, to
// PostgreSQL.
namespace SqlServerStandIn
{
    using System.Data;
    using System.Data.Common;
    using Npgsql;

    public class StandInCommand : DbCommand
    {
        NpgsqlCommand oInner = new NpgsqlCommand();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return oInner.CommandTimeout; } set { oInner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return oInner.CommandType; } set { oInner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return oInner.Connection; } set { oInner.Connection = (NpgsqlConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return oInner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return oInner.Transaction; } set { oInner.Transaction = (NpgsqlTransaction)value; } }

        public override void Cancel() { oInner.Cancel(); }
        /// <summary>
        /// Prepare does nothing here, whereas SqlCommand prepares the statement on the server; the
        /// T-SQL is rewritten and sent only when an Execute method runs.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return oInner.CreateParameter(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior eBehavior)
        {
            oInner.CommandText = TSql.Rewrite(CommandText);
            return oInner.ExecuteReader(eBehavior);
        }

        public override int ExecuteNonQuery()
        {
            oInner.CommandText = TSql.Rewrite(CommandText);
            return oInner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            oInner.CommandText = TSql.Rewrite(CommandText);
            return oInner.ExecuteScalar();
        }
    }
}
