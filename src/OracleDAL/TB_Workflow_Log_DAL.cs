/*
 * Stores workflow log rows in TB_WORKFLOW_LOG and lists design books (SKGYSJB rows) that wait for
 * review or were already handled, all through DbHelper with positional $n parameters. The paged
 * lists pass a query, an order clause, then page size before page index to DbHelper.QueryPage,
 * which fills recordCount. GetDone reads back, by OBJ_ID, the rows that AddWorkflowLog wrote.
 */
namespace BELVIDEX.RENVETRO.OracleDAL
{
	using BELVIDEX.RENVETRO.DAL;
	using BELVIDEX.RENVETRO.Model;
	using System.Data;

	/// <summary>
	/// 数据访问类: 工作流记录 TB_WORKFLOW_LOG
	/// </summary>
	public class TB_Workflow_Log_DAL
	{
		/// <summary>
		/// 新增工作日志: LOG_ID 取最大值加1, LOG_SJ 为当前时间
		/// </summary>
		public int AddWorkflowLog(TB_Workflow_Log_Model logModel)
		{
			// The new LOG_ID is computed inside the insert itself: on an empty table coalesce
			// turns the null max into 0, so the first row gets 1, and after rows 1 to 3 the next
			// gets 4. The time comes from the database's now().
			return DbHelper.ExecuteSql("insert into TB_WORKFLOW_LOG (LOG_ID, OBJ_ID, USE_CODE, LOG_JG, LOG_YJ, LOG_SJ)"
				+ " select coalesce(max(LOG_ID), 0) + 1, $1, $2, $3, $4, now() from TB_WORKFLOW_LOG",
				logModel.OBJ_ID, logModel.USE_CODE, logModel.LOG_JG, logModel.LOG_YJ);
		}

		/// <summary>
		/// 删除 USE_CODE 对 OBJ_ID 所写的工作日志
		/// </summary>
		public int DeleteWorkflowLog(TB_Workflow_Log_Model logModel)
		{
			// Removes every entry matching both keys, so all of one user's entries on a book go
			// together.
			return DbHelper.ExecuteSql("delete from TB_WORKFLOW_LOG where OBJ_ID = $1 and USE_CODE = $2", logModel.OBJ_ID, logModel.USE_CODE);
		}

		/// <summary>
		/// 部门审核待办: 设计人与 userCode 同部门的已提交未审核设计书
		/// </summary>
		public DataTable GetDepartWait(string userCode, int pageIndex, int pageSize, out int recordCount)
		{
			// The nested selects find userCode's department and then every user in it, userCode
			// included. If userCode is unknown the inner select yields null and nothing matches.
			return DbHelper.QueryPage("select * from SKGYSJB where SJZT = 1 and SHZT = 0 and SJR in (select USE_CODE from BD_USER"
				+ " where BUM_ID = (select BUM_ID from BD_USER where USE_CODE = $1))", "ID desc", pageSize, pageIndex, out recordCount, userCode);
		}

		/// <summary>
		/// 最后审核待办: 已通过部门审核的设计书
		/// </summary>
		public DataTable GetLastWait(int pageIndex, int pageSize, out int recordCount)
		{
			return DbHelper.QueryPage("select * from SKGYSJB where SHZT = 1", "ID desc", pageSize, pageIndex, out recordCount);
		}

		/// <summary>
		/// userCode 已处理的设计书及其处理结果与时间, 新的在前
		/// </summary>
		public DataTable GetDone(string userCode, int pageIndex, int pageSize, out int recordCount)
		{
			// OBJ_ID is text, hence the ::text cast. A book the user logged twice appears twice,
			// and LOG_ID breaks ties between entries with the same time.
			return DbHelper.QueryPage("select s.*, l.LOG_JG, l.LOG_SJ from SKGYSJB s join TB_WORKFLOW_LOG l on l.OBJ_ID = s.ID::text"
				+ " where l.USE_CODE = $1", "LOG_SJ desc, LOG_ID desc", pageSize, pageIndex, out recordCount, userCode);
		}

		/// <summary>
		/// 设计书的工作流日志, 旧的在前
		/// </summary>
		public DataTable GetWorkFowLog(string objId)
		{
			return DbHelper.Query("select * from TB_WORKFLOW_LOG where OBJ_ID = $1 order by LOG_SJ, LOG_ID", objId).Tables[0];
		}
	}
}
