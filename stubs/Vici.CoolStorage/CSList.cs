// Stand-in for Vici.CoolStorage, which no package registry here serves: only the members that
// MySpace calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace Vici.CoolStorage
{
    /// <summary>
    /// The rows of T's table that a filter selects, read when the list is enumerated.
    /// </summary>
    public class CSList<T> : IEnumerable<T> where T : CSObject<T>
    {
        private readonly string filter;
        private readonly object parameters;
        private readonly string order;

        internal CSList(string filter, object parameters, string order)
        {
            this.filter = filter;
            this.parameters = parameters;
            this.order = order;
        }

        /// <summary>
        /// The same rows, sorted by the expression.
        /// </summary>
        public CSList<T> OrderedBy(string expression)
        {
            return new CSList<T>(this.filter, this.parameters, expression);
        }

        public IEnumerator<T> GetEnumerator()
        {
            string sql = "SELECT * FROM " + CSObject<T>.Table
                + (this.filter == null ? "" : " WHERE " + this.filter)
                + (this.order == null ? "" : " ORDER BY " + this.order);
            Dictionary<string, object> values = this.parameters == null ? new Dictionary<string, object>()
                : this.parameters.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(this.parameters));
            List<T> rows = new List<T>();
            using (SqliteCommand command = CSConfig.DB.Command(sql, values))
            using (command.Connection)
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add(CSObject<T>.Read(reader));
                }
            }
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
