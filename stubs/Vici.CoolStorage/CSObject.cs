// Stand-in for Vici.CoolStorage, which no package registry here serves: only the members that
// MySpace calls. A model class is abstract; New() makes its concrete class at run time with
// Castle DynamicProxy, each abstract property reading and writing its own column.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using Mono.Data.Sqlite;

namespace Vici.CoolStorage
{
    /// <summary>
    /// A row of the table that T's [MapTo] names. The settable abstract properties are its columns;
    /// the read-only one is the key, which the database fills on the first Save.
    /// </summary>
    public abstract class CSObject<T> where T : CSObject<T>
    {
        private static readonly ProxyGenerator generator = new ProxyGenerator();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private bool stored;

        public static T New()
        {
            return (T)generator.CreateClassProxy(typeof(T), new ColumnInterceptor());
        }

        internal static string Table
        {
            get { return typeof(T).GetCustomAttribute<MapToAttribute>(true).Name; }
        }

        internal static PropertyInfo Key
        {
            get { return typeof(T).GetProperties().Single(p => p.GetGetMethod().IsAbstract && !p.CanWrite); }
        }

        private static PropertyInfo[] Columns
        {
            get { return typeof(T).GetProperties().Where(p => p.GetGetMethod().IsAbstract && p.CanWrite).ToArray(); }
        }

        /// <summary>
        /// Inserts a new object, or updates the row of a stored one.
        /// </summary>
        public bool Save()
        {
            PropertyInfo[] columns = Columns;
            Dictionary<string, object> parameters = columns.ToDictionary(p => p.Name, p => p.GetValue(this));
            string sql;
            if (this.stored)
            {
                parameters.Add(Key.Name, Key.GetValue(this));
                sql = "UPDATE " + Table + " SET " + string.Join(", ", columns.Select(p => p.Name + " = @" + p.Name))
                    + " WHERE " + Key.Name + " = @" + Key.Name;
                return Execute(sql, parameters) == 1;
            }
            sql = "INSERT INTO " + Table + " (" + string.Join(", ", columns.Select(p => p.Name)) + ") VALUES ("
                + string.Join(", ", columns.Select(p => "@" + p.Name)) + "); SELECT last_insert_rowid();";
            using (SqliteCommand command = CSConfig.DB.Command(sql, parameters))
            using (command.Connection)
            {
                this.values[Key.Name] = Convert.ChangeType(command.ExecuteScalar(), Key.PropertyType);
            }
            this.stored = true;
            return true;
        }

        /// <summary>
        /// Removes the object's row.
        /// </summary>
        public bool Delete()
        {
            Dictionary<string, object> parameters = new Dictionary<string, object> { { Key.Name, Key.GetValue(this) } };
            return Execute("DELETE FROM " + Table + " WHERE " + Key.Name + " = @" + Key.Name, parameters) == 1;
        }

        private static int Execute(string sql, Dictionary<string, object> parameters)
        {
            using (SqliteCommand command = CSConfig.DB.Command(sql, parameters))
            using (command.Connection)
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Makes a stored object of the reader's current row.
        /// </summary>
        internal static T Read(IDataRecord record)
        {
            T obj = New();
            for (int i = 0; i < record.FieldCount; i++)
            {
                PropertyInfo property = typeof(T).GetProperty(record.GetName(i));
                if (property != null && !record.IsDBNull(i))
                {
                    obj.values[property.Name] = Convert.ChangeType(record.GetValue(i), property.PropertyType);
                }
            }
            obj.stored = true;
            return obj;
        }

        /// <summary>
        /// Gives each abstract property get and set on the object's column values.
        /// </summary>
        private class ColumnInterceptor : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                MethodInfo method = invocation.Method;
                if (!method.IsAbstract)
                {
                    invocation.Proceed();
                    return;
                }
                Dictionary<string, object> values = ((CSObject<T>)invocation.Proxy).values;
                string column = method.Name.Substring("get_".Length);
                object value;
                if (method.Name.StartsWith("set_"))
                    values[column] = invocation.Arguments[0];
                else if (values.TryGetValue(column, out value))
                    invocation.ReturnValue = value;
                else if (method.ReturnType.IsValueType)
                    invocation.ReturnValue = Activator.CreateInstance(method.ReturnType);
            }
        }
    }

    /// <summary>
    /// A CSObject whose key is a TKey.
    /// </summary>
    public abstract class CSObject<T, TKey> : CSObject<T> where T : CSObject<T, TKey>
    {
        public static CSList<T> List()
        {
            return new CSList<T>(null, null, null);
        }

        /// <summary>
        /// The rows that filter selects; each @name in it is the property name of parameters.
        /// </summary>
        public static CSList<T> List(string filter, object parameters)
        {
            return new CSList<T>(filter, parameters, null);
        }

        /// <summary>
        /// The object with that key, or null where no row has it.
        /// </summary>
        public static T ReadSafe(TKey key)
        {
            return List(Key.Name + " = @key", new { key = key }).FirstOrDefault();
        }
    }
}
