/*
 * Design book data access for SKGYSJB keyed on the decimal ID. On top of the BaseDAL operations it
 * offers paged queries filtered by designer, client, well number or drilling date, and
 * single-column updates for submission, review, completion flags, drilling date and client. A
 * combined delete also clears the rows linked in YGCS and TB_WORKFLOW_LOG. Filtered queries go
 * through Filtered or directly through DbHelper.QueryPage, which returns one page and the total
 * count. The zero-to-MinValue helpers pair with DbHelper's rule that binds MinValue as NULL.
 */
namespace BELVIDEX.RENVETRO.DAL
{
	using BELVIDEX.RENVETRO.Model;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;

	/// <summary>
	/// 数据访问类: 设计书 SKGYSJB
	/// </summary>
	public class SkgysjbDAL : BaseDAL<SkgysjbModel, decimal>
	{
		public SkgysjbDAL() : base("SKGYSJB", "ID") { }

		#region  BasicMethod

		/// <summary>
		/// 第 PageIndex 页 (从1起), 按 ID 降序
		/// </summary>
		public DataSet GetListByPage(string strWhere, int PageIndex, int pageSize)
		{
			// This is an overload beside the base method. $1 is the limit and $2 the offset; page
			// 2 of 20 skips 20 rows and returns rows 21 to 40 by ID descending. strWhere cannot
			// use $ parameters.
			return DbHelper.Query("select * from SKGYSJB" + Where(strWhere) + " order by ID desc limit $1 offset $2", pageSize, (PageIndex - 1) * pageSize);
		}

		/// <summary>
		/// 设计人 userCode 的设计书, 井号含 wellCode (为空时不筛选)
		/// </summary>
		public DataTable getSKGYSJBDataBySQL(string userCode, string wellCode, int pageSize, int pageIndex, out int recordCount)
		{
			// With an empty wellCode, only SJR is filtered.
			return Filtered("SJR = $1", userCode, wellCode, pageSize, pageIndex, out recordCount);
		}

		/// <summary>
		/// 委托人为 id 的已提交设计书
		/// </summary>
		public DataTable QuerySchemeDesignWell(string id, int pageSize, int pageIndex, out int recordCount)
		{
			return Filtered("SJZT = 1 and WTR = $1", id, null, pageSize, pageIndex, out recordCount);
		}

		/// <summary>
		/// 委托人为 user_code 的已提交设计书, 井号含 wellCode
		/// </summary>
		public DataTable QuerySchemeDesignWellByWellCode(string user_code, string wellCode, int pageSize, int pageIndex, out int recordCount)
		{
			return Filtered("SJZT = 1 and WTR = $1", user_code, wellCode, pageSize, pageIndex, out recordCount);
		}

		/// <summary>
		/// 井号含 jh, 编写人含 sjr, 开钻时间在 beginDate 至 endDate 当天结束之间; 各条件仅在给出时筛选
		/// </summary>
		public DataTable QueryWellSchemeDesignByUser(string jh, string sjr, string beginDate, string endDate, int pageSize, int pageIndex, out int recordCount)
		{
			// "1 = 1" lets every filter be joined with " and ", even when none is given.
			List<string> where = new List<string> { "1 = 1" };
			List<object> values = new List<object>();
			// Each value is added before its condition, so $n equals the current list count and
			// the numbers stay aligned whichever filters are present. Example: only jh and endDate
			// give $1 for JH and $2 for CSRQ.
			if (!string.IsNullOrEmpty(jh)) { values.Add(jh); where.Add("JH like '%' || $" + values.Count + " || '%'"); }
			if (!string.IsNullOrEmpty(sjr)) { values.Add(sjr); where.Add("SJR like '%' || $" + values.Count + " || '%'"); }
			if (!string.IsNullOrEmpty(beginDate)) { values.Add(DateTime.Parse(beginDate)); where.Add("CSRQ >= $" + values.Count); }
			// Adding a day and comparing with < includes the whole end day up to midnight.
			// DateTime.Parse throws on unreadable dates.
			if (!string.IsNullOrEmpty(endDate)) { values.Add(DateTime.Parse(endDate).AddDays(1)); where.Add("CSRQ < $" + values.Count); }
			return DbHelper.QueryPage("select * from SKGYSJB where " + string.Join(" and ", where), "ID desc", pageSize, pageIndex, out recordCount, values.ToArray());
		}

		/// <summary>
		/// 初始化: 取下一个ID, 状态均为0
		/// </summary>
		public void InitSKGYSJB(SkgysjbModel objSKGYSJB)
		{
			// The ID is max(ID) + 1 and must be set before Add, because Add inserts the key.
			objSKGYSJB.ID = GetNextID();
			objSKGYSJB.SJZT = 0;
			objSKGYSJB.SHZT = 0;
			objSKGYSJB.SKOK = 0;
			objSKGYSJB.ZYOK = 0;
		}

		/// <summary>
		/// 得到下一个指定字段的Id
		/// </summary>
		public int GetNextID(string FieldName)
		{
			// Works for any column of SKGYSJB, giving 1 when the table is empty.
			return NextOf(FieldName, TableName);
		}

		/// <summary>
		/// 设计井深为0时设为最小值, 存为 NULL
		/// </summary>
		public void SetValue(SkgysjbModel objSKGYSJB)
		{
			if (objSKGYSJB.SJJS == 0)
			{
				// DbHelper binds decimal.MinValue as NULL, so a depth of 0 is stored as NULL.
				objSKGYSJB.SJJS = decimal.MinValue;
			}
		}

		public string SetNotNull(string NullObj)
		{
			// An empty string becomes null, which is stored as NULL.
			return NullObj == "" ? null : NullObj;
		}

		public int SetNotNull(int NullObj)
		{
			// 0 becomes int.MinValue, which DbHelper binds as NULL.
			return NullObj == 0 ? int.MinValue : NullObj;
		}

		public double SetNotNull(double NullObj)
		{
			// 0 becomes double.MinValue, which DbHelper binds as NULL.
			return NullObj == 0 ? double.MinValue : NullObj;
		}

		/// <summary>
		/// 批量删除设计书及其井身结构与工作流记录, 在一个语句中完成
		/// </summary>
		public bool DeleteListAll(string IDlist)
		{
			// Data-modifying CTEs run all three deletes in one statement. The key array is cast to
			// text[] because OBJ_ID holds the book ID as text.
			return DbHelper.ExecuteSql("with y as (delete from YGCS where SKGYSJB_ID = any($1)), l as (delete from TB_WORKFLOW_LOG where OBJ_ID = any($1::text[]))"
				+ " delete from SKGYSJB where ID = any($1)", ToKeys(IDlist)) > 0;
		}

		public void ExecuteSqlTran(ArrayList alSQL)
		{
			DbHelper.ExecuteSqlTran(alSQL);
		}

		/// <summary>
		/// 开钻时间设为当前时间
		/// </summary>
		public int UpdateCSRQ(string strID)
		{
			// now() takes the database's clock. decimal.Parse throws on non-numeric text.
			return DbHelper.ExecuteSql("update SKGYSJB set CSRQ = now() where ID = $1", decimal.Parse(strID));
		}

		/// <summary>
		/// 执行传入的SQL语句, 返回影响的记录数
		/// </summary>
		public int UpdateSHZT(string strSQL)
		{
			// Runs the given SQL as it stands, with no parameters.
			return DbHelper.ExecuteSql(strSQL);
		}

		/// <summary>
		/// 提交状态设为未提交
		/// </summary>
		public int UpdateSJZT(string ID)
		{
			return DbHelper.ExecuteSql("update SKGYSJB set SJZT = 0 where ID = $1", decimal.Parse(ID));
		}

		public int UpdateSKOK(string ID)
		{
			return DbHelper.ExecuteSql("update SKGYSJB set SKOK = 1 where ID = $1", decimal.Parse(ID));
		}

		public int UpdateZYOK(string ID)
		{
			return DbHelper.ExecuteSql("update SKGYSJB set ZYOK = 1 where ID = $1", decimal.Parse(ID));
		}

		/// <summary>
		/// 传入的SQL语句的单个结果
		/// </summary>
		public int GetResultNum(string strSQL)
		{
			// A NULL or empty result gives 0.
			return Convert.ToInt32(DbHelper.GetSingle(strSQL));
		}

		/// <summary>
		/// 选中的设计书通过部门审核
		/// </summary>
		public bool TGSH(string IDlist, string shr)
		{
			// $1 is the array of IDs and $2 the reviewer; "3,5" marks both books with SHZT 1.
			return DbHelper.ExecuteSql("update SKGYSJB set SHZT = 1, SHR = $2 where ID = any($1)", ToKeys(IDlist), shr) > 0;
		}

		/// <summary>
		/// 审批: 审核状态为 OK, 并记下原因与审核人
		/// </summary>
		public bool SH(int ID, int OK, string SHWTGYY, string SHR)
		{
			// SHZT takes whatever value OK carries, rather than a fixed 1.
			return DbHelper.ExecuteSql("update SKGYSJB set SHZT = $2, SHWTGYY = $3, SHR = $4 where ID = $1", ID, OK, SHWTGYY, SHR) > 0;
		}

		public DataTable GetData(string strSQL)
		{
			return DbHelper.Query(strSQL).Tables[0];
		}

		/// <summary>
		/// 修改施工设计委托人
		/// </summary>
		public bool UpdateSchemeDesignWell(SkgysjbModel model)
		{
			// Only WTR changes; the other fields of the model are ignored.
			return DbHelper.ExecuteSql("update SKGYSJB set WTR = $2 where ID = $1", model.ID, model.WTR) > 0;
		}

		#endregion  BasicMethod

		/// <summary>
		/// 条件 condition (用 $1 = user) 下的设计书, 井号含 wellCode (为空时不筛选), 按 ID 降序分页
		/// </summary>
		private static DataTable Filtered(string condition, string user, string wellCode, int pageSize, int pageIndex, out int recordCount)
		{
			// There are two statements because $2 may only appear when a value is bound for it.
			if (string.IsNullOrEmpty(wellCode))
			{
				return DbHelper.QueryPage("select * from SKGYSJB where " + condition, "ID desc", pageSize, pageIndex, out recordCount, user);
			}
			return DbHelper.QueryPage("select * from SKGYSJB where " + condition + " and JH like '%' || $2 || '%'", "ID desc", pageSize, pageIndex, out recordCount, user, wellCode);
		}
	}
}
