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

        public static string ConnectionString
        {
            get
            {
                return System.Environment.GetEnvironmentVariable("PAYROLL_DB")
                    ?? "Host=localhost;Username=payroll;Password=payroll;Database=payroll";
            }
        }

        public static ISessionFactory SessionFactory
        {
            get { return factory.Value; }
        }

        private static ISessionFactory Build()
        {
            var NhibernateConfiguration = new Configuration();
            NhibernateConfiguration.DataBaseIntegration(Database =>
            {
                Database.Dialect<PayrollPostgreSQLDialect>();
                Database.Driver<NpgsqlDriver>();
                Database.ConnectionString = ConnectionString;
                Database.KeywordsAutoImport = Hbm2DDLKeyWords.None;
            });
            // Poco classes keep some non-virtual helpers; lazy proxies only intercept the virtual members.
            NhibernateConfiguration.SetProperty(NHibernate.Cfg.Environment.UseProxyValidator, "false");
            var Assemblies = PocoMapping.Assemblies();
            new PocoMapping(Assemblies).AddTo(NhibernateConfiguration);

            using (var Connection = new NpgsqlConnection(ConnectionString))
            {
                Connection.Open();
                Execute(Connection, "select pg_advisory_lock(74201)");
                try
                {
                    CreateSchema(NhibernateConfiguration, Connection);
                    // SQL Server's built-ins for the given SQL, before the scripts that may use them.
                    SqlServerStandIn.InstallFunctions(Connection);
                    foreach (Assembly Assembly in Assemblies.OrderBy(Candidate => Candidate.GetName().Name == "Evrenia.Stubs" ? 0 : 1))
                    {
                        foreach (string Name in Assembly.GetManifestResourceNames().Where(Resource => Resource.EndsWith(".schema.sql")).OrderBy(Resource => Resource))
                        {
                            using (var Reader = new System.IO.StreamReader(Assembly.GetManifestResourceStream(Name)))
                            {
                                Execute(Connection, Reader.ReadToEnd());
                            }
                        }
                    }
                    Execute(Connection, SyncIdSequences);
                }
                finally
                {
                    Execute(Connection, "select pg_advisory_unlock(74201)");
                }
            }
            return NhibernateConfiguration.BuildSessionFactory();
        }

        private static void CreateSchema(Configuration NhibernateConfiguration, DbConnection Connection)
        {
            using (DbCommand Command = Connection.CreateCommand())
            {
                Command.CommandText = "select count(*) from information_schema.tables where table_schema = current_schema()";
                if (Convert.ToInt64(Command.ExecuteScalar()) == 0)
                {
                    new SchemaExport(NhibernateConfiguration).Execute(false, true, false, Connection, null);
                    return;
                }
            }
            var Update = new SchemaUpdate(NhibernateConfiguration);
            Update.Execute(false, true);
            if (Update.Exceptions.Count > 0)
            {
                throw new HibernateException("Schema update failed: " + string.Join("; ", Update.Exceptions.Select(Error => Error.Message)), Update.Exceptions[0]);
            }
        }

        private static void Execute(DbConnection Connection, string Sql)
        {
            using (DbCommand Command = Connection.CreateCommand())
            {
                Command.CommandText = Sql;
                Command.ExecuteNonQuery();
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
            foreach (string Name in SqlServerStandIn.FunctionNames)
            {
                if (!Functions.ContainsKey(Name))
                {
                    RegisterFunction(Name, new StandardSQLFunction(Name));
                }
            }
        }
    }
}
