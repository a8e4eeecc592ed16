/*
 * Runs every query in the data layer on one shared PostgreSQL data source and maps result rows
 * onto objects by column name. Table runs the SQL; Exec, Row, Value, Load and Fill build on it.
 * Query failures surface as null, -1 or false, never as exceptions.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using Npgsql;

namespace DataAccess
{
	public class DBHelper
	{
		/// <summary>
		/// Shared user column list without Password, so user lists don't carry it.
		/// </summary>
		public const string Users = "SELECT u.UserId, u.UserName, u.FirstName, u.LastName, u.EmailId, u.Style, u.AccountStatus FROM Users u";
		/// <summary>
		/// Uses the SCHEDULER_DB environment variable and falls back to a fixed local connection
		/// string.
		/// </summary>
		static NpgsqlDataSource DataSource = NpgsqlDataSource.Create(Environment.GetEnvironmentVariable("SCHEDULER_DB") ?? "Host=localhost;Username=scheduler;Password=scheduler;Database=scheduler");
		public static DataTable Table(string sql, params object[] p)
		{
			try
			{
				using NpgsqlCommand objCmd = DataSource.CreateCommand(sql);
				// A single non-primitive argument is bound property by property as @Name
				// parameters. Other arguments, including a single string or null, bind
				// positionally as $1, $2 and so on.
				if (p.Length == 1 && Convert.GetTypeCode(p[0]) == TypeCode.Object)
					foreach (PropertyInfo objProp in p[0].GetType().GetProperties())
						Add(objCmd, objProp.Name, objProp.GetValue(p[0]));
				else
					foreach (object objVal in p)
						Add(objCmd, "", objVal);
				// On an NpgsqlException the result is null, which every caller reads as failure.
				DataTable objTable = new DataTable();
				objTable.Load(objCmd.ExecuteReader());
				return objTable;
			}
			catch (NpgsqlException)
			{
				return null;
			}
		}
		static void Add(NpgsqlCommand objCmd, string name, object objVal)
		{
			// Strings are sent untyped so PostgreSQL infers their type from context, such as a
			// comparison with an integer key column. Null becomes DBNull.
			objCmd.Parameters.Add(new NpgsqlParameter { ParameterName = name, Value = objVal ?? DBNull.Value, DataTypeName = objVal is string ? "unknown" : null });
		}
		public static int Exec(string sql, params object[] p)
		{
			// Each changed row returns one row, so the count equals the rows affected; 2 updated
			// rows give 2, and a failed query gives -1.
			return Table(sql + " RETURNING 1", p)?.Rows.Count ?? -1;
		}
		public static DataRow Row(string sql, params object[] p)
		{
			DataTable objTable = Table(sql, p);
			// Null both when the query fails and when it returns no rows.
			return objTable?.Rows.Count > 0 ? objTable.Rows[0] : null;
		}
		public static bool Value(ref string value, string sql, params object[] p)
		{
			DataRow objRow = Row(sql, p);
			// value is left unchanged when no row comes back; a NULL column becomes an empty
			// string.
			if (objRow != null)
				value = objRow[0].ToString();
			return objRow != null;
		}
		public static bool Load(object obj, string sql, params object[] p)
		{
			// With no extra arguments, obj itself supplies the @Name parameters, so one object can
			// be both input and output.
			DataRow objRow = Row(sql, p.Length == 0 ? new[] { obj } : p);
			if (objRow != null)
				Set(obj, objRow);
			return objRow != null;
		}
		public static bool Fill<C>(ref C coll, string sql, params object[] p) where C : class, IList, new()
		{
			// Rows are appended, so existing items are kept; a null collection is created first
			// and stays empty on failure.
			coll ??= new C();
			DataTable objTable = Table(sql, p);
			if (objTable == null)
				return false;
			foreach (DataRow objRow in objTable.Rows)
				coll.Add(Set(Activator.CreateInstance(typeof(C).BaseType.GetGenericArguments()[0]), objRow));
			return true;
		}
		static object Set(object obj, DataRow objRow)
		{
			foreach (DataColumn objCol in objRow.Table.Columns)
			{
				// PostgreSQL returns unquoted column names in lower case, so the match ignores
				// case.
				PropertyInfo objProp = obj.GetType().GetProperty(objCol.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
				// NULL columns are skipped, so the property keeps its earlier value; other values
				// are converted, so an integer id 42 becomes "42" in a string property.
				if (objProp != null && !objRow.IsNull(objCol))
					objProp.SetValue(obj, Convert.ChangeType(objRow[objCol], objProp.PropertyType));
			}
			return obj;
		}
		public static string Visible(string n)
		{
			// SQL condition that needs an Events alias e: the event belongs to user n, or user n
			// has an invitation for it.
			return $"(e.UserId={n} OR EXISTS(SELECT 1 FROM Invitations i WHERE i.EventId=e.EventId AND i.RecieverId={n}))";
		}
	}
}
