// Stand-in for Vici.CoolStorage, which no package registry here serves: only the members that
// MySpace calls. The Access database engine is not on these machines either, so the database
// file is opened as SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace Vici.CoolStorage
{
    /// <summary>
    /// Names the table that a CSObject class is stored in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class MapToAttribute : Attribute
    {
        public MapToAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// The database that every CSObject call uses.
    /// </summary>
    public static class CSConfig
    {
        internal static CSDataProviderAccess DB { get; private set; }

        public static void SetDB(CSDataProviderAccess provider)
        {
            DB = provider;
        }
    }

    /// <summary>
    /// A database file, opened as SQLite.
    /// </summary>
    public class CSDataProviderAccess
    {
        private readonly string connectionString;

        public CSDataProviderAccess(string fileName)
        {
            // The path is resolved now, so later changes of the working folder don't move the database.
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = Path.GetFullPath(fileName);
            builder.FailIfMissing = true;
            this.connectionString = builder.ToString();
        }

        /// <summary>
        /// Opens a connection and prepares sql on it, each value as the parameter @name.
        /// Disposing the command's connection closes it.
        /// </summary>
        internal SqliteCommand Command(string sql, IDictionary<string, object> parameters)
        {
            SqliteConnection connection = new SqliteConnection(this.connectionString);
            connection.Open();
            SqliteCommand command = new SqliteCommand(sql, connection);
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                command.Parameters.AddWithValue("@" + parameter.Key, parameter.Value ?? DBNull.Value);
            }
            return command;
        }
    }
}
