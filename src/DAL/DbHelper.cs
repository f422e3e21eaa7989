/*
 * Thin wrapper over Npgsql. Each call opens its own connection from the configured string, builds
 * a command whose unnamed parameters come from the values array in order, runs it and disposes of
 * both. QueryPage composes a count query and a limited query from the same SQL. Null and the
 * numeric MinValue values are bound as SQL NULL, a convention that SkgysjbDAL's SetValue and
 * SetNotNull rely on.
 */
namespace BELVIDEX.RENVETRO.DAL
{
	using Npgsql;
	using System;
	using System.Collections;
	using System.Configuration;
	using System.Data;

	/// <summary>
	/// 数据访问基础类 (PostgreSQL), 值按位置绑定为参数 $1, $2, …
	/// </summary>
	public static class DbHelper
	{
		/// <summary>
		/// 连接字符串: 配置中的 ConnectionString, 没有时用本机数据库 renvetro
		/// </summary>
		public static string ConnectionString
		{
			// Read on every access, so a configuration change takes effect for the next call.
			get { return ConfigurationManager.AppSettings["ConnectionString"] ?? "Host=localhost;Username=postgres;Database=renvetro"; }
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params object[] values)
		{
			DataSet ds = new DataSet();
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			using (NpgsqlCommand cmd = CreateCommand(connection, SQLString, values))
			{
				// Fill opens and closes the connection itself. The table is named "ds", but
				// callers read Tables[0].
				new NpgsqlDataAdapter(cmd).Fill(ds, "ds");
			}
			return ds;
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params object[] values)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			using (NpgsqlCommand cmd = CreateCommand(connection, SQLString, values))
			{
				connection.Open();
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 执行一条计算查询结果语句，返回查询结果（object），没有值时为null
		/// </summary>
		public static object GetSingle(string SQLString, params object[] values)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			using (NpgsqlCommand cmd = CreateCommand(connection, SQLString, values))
			{
				connection.Open();
				object obj = cmd.ExecuteScalar();
				// ExecuteScalar gives null for no rows and DBNull for a SQL NULL; both become null
				// here, and Convert.ToInt32(null) in callers yields 0.
				return obj is DBNull ? null : obj;
			}
		}

		/// <summary>
		/// 执行多条SQL语句，实现数据库事务
		/// </summary>
		public static void ExecuteSqlTran(ArrayList SQLStringList)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
			{
				connection.Open();
				using (NpgsqlTransaction tx = connection.BeginTransaction())
				{
					foreach (string strsql in SQLStringList)
					{
						// The statements run as plain text without parameters. If one throws,
						// Commit is never reached and disposing the transaction rolls it back.
						new NpgsqlCommand(strsql, connection, tx).ExecuteNonQuery();
					}
					tx.Commit();
				}
			}
		}

		/// <summary>
		/// 分页查询: recordCount 为全部记录数, 返回第 pageIndex 页 (从1起)
		/// </summary>
		public static DataTable QueryPage(string SQLString, string orderby, int pageSize, int pageIndex, out int recordCount, params object[] values)
		{
			// The count runs over the same SQL and values without the order and limit clauses.
			recordCount = Convert.ToInt32(GetSingle("select count(*) from (" + SQLString + ") t", values));
			ArrayList all = new ArrayList(values) { pageSize, (pageIndex - 1) * pageSize };
			// Limit and offset take the next two positions. Example: one value, pageSize 10 and
			// pageIndex 3 give "limit $2 offset $3", bound to 10 and 20, which returns rows 21 to
			// 30.
			string page = " order by " + orderby + " limit $" + (values.Length + 1) + " offset $" + (values.Length + 2);
			return Query(SQLString + page, all.ToArray()).Tables[0];
		}

		private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, string SQLString, object[] values)
		{
			NpgsqlCommand cmd = new NpgsqlCommand(SQLString, connection);
			foreach (object value in values)
			{
				// Unnamed parameters bind positionally, so the first value is $1.
				cmd.Parameters.Add(new NpgsqlParameter { Value = IsNull(value) ? DBNull.Value : value });
			}
			return cmd;
		}

		/// <summary>
		/// null 与数字类型的最小值存为数据库 NULL
		/// </summary>
		private static bool IsNull(object value)
		{
			// Equals on the boxed value also compares its type, so only an int equal to
			// int.MinValue matches, not a long holding the same number.
			return value == null || value.Equals(int.MinValue)
				|| value.Equals(decimal.MinValue) || value.Equals(double.MinValue);
		}
	}
}
