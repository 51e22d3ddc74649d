/*
 * Deletes appdata.db and recreates the database of the AppEntities connection string from
 * schema.sql, seed.sql and any extra SQL a test passes. Parallel test runs are turned off because
 * every test shares that one file.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Appdata.Tests
{
    /// <summary>
    /// Makes the database of the AppEntities connection string anew from the shipped schema and seed.sql.
    /// </summary>
    static class TestDb
    {
        public static void Reset(string moreSql = "")
        {
            // Pooled connections are cleared first so that no open handle keeps the file in use
            // when it is deleted.
            SQLiteConnection.ClearAllPools();
            File.Delete("appdata.db");
            using var connection = new SQLiteConnection(ConfigurationManager.ConnectionStrings["AppEntities"].ConnectionString);
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"))
                + File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql")) + moreSql;
            command.ExecuteNonQuery();
        }
    }
}
