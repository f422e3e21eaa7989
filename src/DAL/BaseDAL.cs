/*
 * Generic CRUD built by reflection: every public property of T is taken as a column of the same
 * name, and the table and key column come from the constructor. SQL is composed as text while
 * values are bound positionally through DbHelper as $1, $2, …. Public operations are built on the
 * protected helpers Any, FirstModel, Where, NextOf and ToKeys, which derived classes also use for
 * their own queries. Rows read back become models through DataRowToModel.
 */
namespace BELVIDEX.RENVETRO.DAL
{
	using System;
	using System.Data;
	using System.Linq;
	using System.Reflection;

	/// <summary>
	/// 各表共有的数据访问: 按属性名与字段名一一对应 (属性名 = 字段名)
	/// </summary>
	public class BaseDAL<T, TKey> where T : new()
	{
		protected readonly string TableName;
		protected readonly string KeyName;
		/// <summary>
		/// The order of this array fixes the column and parameter order in Add and Update. Every
		/// public property takes part, so a model's properties must all be columns of the table.
		/// </summary>
		private readonly PropertyInfo[] properties = typeof(T).GetProperties();

		public BaseDAL(string tableName, string keyName)
		{
			TableName = tableName;
			KeyName = keyName;
		}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(TKey key)
		{
			return Any(KeyName + " = $1", key);
		}

		/// <summary>
		/// 增加一条数据 (含主键)
		/// </summary>
		public bool Add(T model)
		{
			// Example for BDDepartmentModel: "BUM_ID,BUM_MC,BUM_SJID" with values "$1,$2,$3". The
			// key is inserted too, so it must be set beforehand, for instance from GetNextID.
			string columns = string.Join(",", properties.Select(p => p.Name));
			string values = string.Join(",", properties.Select((p, i) => "$" + (i + 1)));
			return DbHelper.ExecuteSql("insert into " + TableName + "(" + columns + ") values (" + values + ")", properties.Select(p => p.GetValue(model)).ToArray()) > 0;
		}

		/// <summary>
		/// 更新一条数据 (按主键)
		/// </summary>
		public bool Update(T model)
		{
			// The key is bound as $1, so the other columns start at $2. Example for
			// BDDepartmentModel: "BUM_MC = $2,BUM_SJID = $3 where BUM_ID = $1".
			PropertyInfo[] others = properties.Where(p => !IsKey(p)).ToArray();
			string sets = string.Join(",", others.Select((p, i) => p.Name + " = $" + (i + 2)));
			// First throws InvalidOperationException when no property matches KeyName.
			object[] values = new[] { properties.First(IsKey).GetValue(model) }.Concat(others.Select(p => p.GetValue(model))).ToArray();
			return DbHelper.ExecuteSql("update " + TableName + " set " + sets + " where " + KeyName + " = $1", values) > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(TKey key)
		{
			return DbHelper.ExecuteSql("delete from " + TableName + " where " + KeyName + " = $1", key) > 0;
		}

		/// <summary>
		/// 批量删除数据, 如 "1,2,3"
		/// </summary>
		public bool DeleteList(string keyList)
		{
			// The key list is bound as one array parameter, and = any matches every element.
			return DbHelper.ExecuteSql("delete from " + TableName + " where " + KeyName + " = any($1)", ToKeys(keyList)) > 0;
		}

		/// <summary>
		/// 得到一个对象实体, 不存在时为null
		/// </summary>
		public T GetModel(TKey key)
		{
			return FirstModel(KeyName + " = $1", key);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public T DataRowToModel(DataRow row)
		{
			T model = new T();
			foreach (PropertyInfo p in properties)
			{
				// Absent columns and NULL values are skipped, so those properties keep their
				// defaults.
				if (row.Table.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
				{
					// ChangeType cannot target Nullable<T> directly, so a DateTime? property is
					// converted to DateTime first.
					p.SetValue(model, Convert.ChangeType(row[p.Name], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is spliced in as SQL text and no values are bound, so it cannot use $
			// parameters.
			return DbHelper.Query("select * from " + TableName + Where(strWhere));
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return Convert.ToInt32(DbHelper.GetSingle("select count(1) from " + TableName + Where(strWhere)));
		}

		/// <summary>
		/// 分页获取数据列表, 第 startIndex 至 endIndex 条 (从1起, 含两端)
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// Without an order the rows are numbered by key descending. row_number starts at 1 and
			// between includes both ends, so 11 and 20 give rows 11 to 20.
			string order = string.IsNullOrEmpty(orderby) ? KeyName + " desc" : orderby;
			return DbHelper.Query("select * from (select row_number() over (order by " + order + ") as row, T.* from " + TableName + " T"
				+ Where(strWhere) + ") TT where TT.row between $1 and $2", startIndex, endIndex);
		}

		/// <summary>
		/// 得到下一个主键值
		/// </summary>
		public int GetNextID()
		{
			return NextOf(KeyName, TableName);
		}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public DataSet getMaxID()
		{
			return DbHelper.Query("select max(" + KeyName + ") from " + TableName);
		}

		public bool AddBySql(T model)
		{
			return Add(model);
		}

		public bool UpdateBySql(T model)
		{
			return Update(model);
		}

		public bool DeleteBySql(TKey key)
		{
			return Delete(key);
		}

		public T GetModelBySql(TKey key)
		{
			return GetModel(key);
		}

		#endregion  BasicMethod

		/// <summary>
		/// 表中字段的最大值加1, 表为空时为1
		/// </summary>
		protected static int NextOf(string FieldName, string TableName)
		{
			// Example: an empty table gives 0 + 1 = 1, and a largest value of 7 gives 8. Both
			// names are spliced in as text.
			return Convert.ToInt32(DbHelper.GetSingle("select coalesce(max(" + FieldName + "), 0) + 1 from " + TableName));
		}

		/// <summary>
		/// 是否有记录符合条件 condition (值为 $1, $2, …)
		/// </summary>
		protected bool Any(string condition, params object[] values)
		{
			// The $1, $2, … in condition refer to values in order.
			return Convert.ToInt32(DbHelper.GetSingle("select count(1) from " + TableName + " where " + condition, values)) > 0;
		}

		/// <summary>
		/// 符合条件 condition 的第一条记录的实体, 没有时为null
		/// </summary>
		protected T FirstModel(string condition, params object[] values)
		{
			DataTable dt = DbHelper.Query("select * from " + TableName + " where " + condition, values).Tables[0];
			// default(T) is null for the class models used here.
			return dt.Rows.Count > 0 ? DataRowToModel(dt.Rows[0]) : default(T);
		}

		protected static string Where(string strWhere)
		{
			// Null or empty text adds no where clause.
			return string.IsNullOrEmpty(strWhere) ? "" : " where " + strWhere;
		}

		protected static TKey[] ToKeys(string keyList)
		{
			// Example: "1, 2,3" is split, trimmed and converted to TKey, giving [1, 2, 3];
			// non-numeric text throws FormatException.
			return keyList.Split(',').Select(k => (TKey)Convert.ChangeType(k.Trim(), typeof(TKey))).ToArray();
		}

		private bool IsKey(PropertyInfo p)
		{
			return string.Equals(p.Name, KeyName, StringComparison.OrdinalIgnoreCase);
		}
	}
}
