using System;
using Evrenia.FrameworkDAL.Config.Nhibernate;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evrenia.PayrollDAL.Tests
{
    // The rows a test writes for itself, straight into the database the DAL works on (PAYROLL_DB).
    internal static class Db
    {
        public static int Exec(string Sql, params (string Name, object Value)[] Parameters)
        {
            return Run(Sql, Parameters, Command => Command.ExecuteNonQuery());
        }

        public static object Scalar(string Sql, params (string Name, object Value)[] Parameters)
        {
            return Run(Sql, Parameters, Command => Command.ExecuteScalar());
        }

        // The rows of Table whose Column holds Value.
        public static object Count(string Table, string Column, object Value)
        {
            return Scalar("select count(*) from " + Table + " where " + Column + " = @value", ("value", Value));
        }

        // The keys of Table's rows from From to To, in order and joined by commas: "32000,32001"; null when none is left.
        public static string Keys(string Table, string Key, int From, int To)
        {
            return Scalar("select string_agg(" + Key + "::text, ',' order by " + Key + ") from " + Table + " where " + Key + " between @from and @to", ("from", From), ("to", To)) as string;
        }

        // The employees that an applied report query keeps.
        public static long Employees(string Sql)
        {
            return (long)Scalar("select count(distinct employeeid) from (" + Sql + ") r");
        }

        // Builds the session factory first, so that the schema stands before a test writes rows, and lets
        // go of the sessions that DAL calls without a commit left behind, with their locks.
        private static T Run<T>(string Sql, (string Name, object Value)[] Parameters, Func<NpgsqlCommand, T> Use)
        {
            _ = NhibernateConfig.SessionFactory;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            using var Connection = new NpgsqlConnection(NhibernateConfig.ConnectionString);
            Connection.Open();
            using var Command = new NpgsqlCommand(Sql, Connection);
            foreach (var (Name, Value) in Parameters)
            {
                Command.Parameters.AddWithValue(Name, Value ?? DBNull.Value);
            }
            return Use(Command);
        }
    }
}
