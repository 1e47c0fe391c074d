// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the NHibernate configuration
// of its data layer, on PostgreSQL (Npgsql) instead of SQL Server. One setting, the environment variable
// PAYROLL_DB, points it at the database.
using System;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Threading;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Dialect.Function;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;
using Npgsql;
using Evrenia.Stubs.SqlServer;

namespace Evrenia.FrameworkDAL.Config.Nhibernate
{
    /// <summary>
    /// The one session factory of the data layer. Built on first use; that first build also brings the
    /// database schema up to the mapping and runs the assemblies' *.schema.sql resources.
    /// </summary>
    public static class NhibernateConfig
    {
        private static readonly Lazy<ISessionFactory> factory =
            new Lazy<ISessionFactory>(Build, LazyThreadSafetyMode.ExecutionAndPublication);

        static NhibernateConfig()
        {
            // SQL Server's datetime has no kind and no infinity: store DateTime as given, MinValue included.
            AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
            AppContext.SetSwitch("Npgsql.DisableDateTimeInfinityConversions", true);
        }

        public static string ConnectionString =>
            System.Environment.GetEnvironmentVariable("PAYROLL_DB")
            ?? "Host=localhost;Username=payroll;Password=payroll;Database=payroll";

        public static ISessionFactory SessionFactory => factory.Value;

        private static ISessionFactory Build()
        {
            var cfg = new Configuration();
            cfg.DataBaseIntegration(db =>
            {
                db.Dialect<PayrollPostgreSQLDialect>();
                db.Driver<NpgsqlDriver>();
                db.ConnectionString = ConnectionString;
                db.KeywordsAutoImport = Hbm2DDLKeyWords.None;
            });
            // Poco classes keep some non-virtual helpers; lazy proxies only intercept the virtual members.
            cfg.SetProperty(NHibernate.Cfg.Environment.UseProxyValidator, "false");
            var assemblies = PocoMapping.Assemblies();
            new PocoMapping(assemblies).AddTo(cfg);

            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                Execute(connection, "select pg_advisory_lock(74201)");
                try
                {
                    CreateSchema(cfg, connection);
                    // SQL Server's built-ins for the given SQL, before the scripts that may use them.
                    SqlServerStandIn.InstallFunctions(connection);
                    foreach (Assembly assembly in assemblies.OrderBy(a => a.GetName().Name == "Evrenia.Stubs" ? 0 : 1))
                        foreach (string name in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".schema.sql")).OrderBy(n => n))
                            using (var reader = new System.IO.StreamReader(assembly.GetManifestResourceStream(name)))
                                Execute(connection, reader.ReadToEnd());
                    Execute(connection, SyncIdSequences);
                }
                finally
                {
                    Execute(connection, "select pg_advisory_unlock(74201)");
                }
            }
            return cfg.BuildSessionFactory();
        }

        private static void CreateSchema(Configuration cfg, DbConnection connection)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "select count(*) from information_schema.tables where table_schema = current_schema()";
                if (Convert.ToInt64(command.ExecuteScalar()) == 0)
                {
                    new SchemaExport(cfg).Execute(false, true, false, connection, null);
                    return;
                }
            }
            var update = new SchemaUpdate(cfg);
            update.Execute(false, true);
            if (update.Exceptions.Count > 0)
                throw new HibernateException("Schema update failed: " + string.Join("; ", update.Exceptions.Select(e => e.Message)), update.Exceptions[0]);
        }

        private static void Execute(DbConnection connection, string sql)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        // Rows written through SQL with explicit ids move each key's sequence past them, so that later
        // inserts that take the column default (NHibernate's or the given SQL's) do not collide.
        private const string SyncIdSequences = @"
create or replace function sync_id_sequence() returns trigger language plpgsql as $f$
declare
    v bigint := (to_jsonb(new) ->> tg_argv[0])::bigint;
    s text := pg_get_serial_sequence(tg_table_name, tg_argv[0]);
begin
    if v is not null and s is not null and v > coalesce((select last_value from pg_sequences
            where format('%I.%I', schemaname, sequencename) = s), 0) then
        perform setval(s, v);
    end if;
    return new;
end $f$;
do $d$
declare r record;
begin
    for r in select c.table_name, c.column_name from information_schema.columns c
             where c.table_schema = current_schema() and c.column_default like 'nextval(%'
    loop
        execute format('create or replace trigger %I before insert on %I for each row execute function sync_id_sequence(%L)',
                       r.table_name || '_syncid', r.table_name, r.column_name);
    end loop;
end $d$;";
    }

    /// <summary>
    /// PostgreSQL as the data layer sees it: the SQL Server built-ins that HQL may name and NHibernate does
    /// not know pass through as functions of the same name (the SQL Server stand-in creates them).
    /// </summary>
    public class PayrollPostgreSQLDialect : PostgreSQL83Dialect
    {
        public PayrollPostgreSQLDialect()
        {
            foreach (string name in SqlServerStandIn.FunctionNames)
                if (!Functions.ContainsKey(name)) RegisterFunction(name, new StandardSQLFunction(name));
        }
    }
}
