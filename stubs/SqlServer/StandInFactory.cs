// Stand-in for SQL Server, which can't run here: an ADO.NET provider that runs the product's T-SQL
// on PostgreSQL through Npgsql. Register it under <system.data><DbProviderFactories> and name its
// invariant as the providerName of the connection string; with SQL Server none of this is used.
namespace SqlServerStandIn
{
    using System.Data;
    using System.Data.Common;
    using Npgsql;

    /// <summary>
    /// The provider's factory. Connections and transactions are Npgsql's own; commands must come
    /// from CreateCommand, as those are the ones that rewrite the T-SQL.
    /// </summary>
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() { return new NpgsqlConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new StandInAdapter(); }
    }

    /// <summary>Fills like SQL Server does for this code: the column names come back upper case.</summary>
    public class StandInAdapter : DbDataAdapter
    {
        protected override int Fill(DataSet oDs, int iStart, int iMax, string sTable, IDbCommand oCommand, CommandBehavior eBehavior)
        {
            int iRows = base.Fill(oDs, iStart, iMax, sTable, oCommand, eBehavior);
            foreach (DataColumn oColumn in oDs.Tables[sTable].Columns) oColumn.ColumnName = oColumn.ColumnName.ToUpperInvariant();
            return iRows;
        }
    }
}
