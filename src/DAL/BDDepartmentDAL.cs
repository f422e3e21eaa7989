/*
 * Department data access for BD_DEPARTMENT keyed on BUM_ID, adding to the generic BaseDAL
 * operations a user count per department, the largest BUM_SJID and a name check. Each method runs
 * one query through DbHelper.
 */
namespace BELVIDEX.RENVETRO.DAL
{
	using BELVIDEX.RENVETRO.IDAL;
	using BELVIDEX.RENVETRO.Model;
	using System;

	/// <summary>
	/// 数据访问类: 部门 BD_DEPARTMENT
	/// </summary>
	public class BDDepartmentDAL : BaseDAL<BDDepartmentModel, int>, IBDDepartment
	{
		public BDDepartmentDAL() : base("BD_DEPARTMENT", "BUM_ID") { }

		/// <summary>
		/// 得到机构人数
		/// </summary>
		public int GetRenShu(int BUM_ID)
		{
			// Counts rows of BD_USER rather than BD_DEPARTMENT.
			return Convert.ToInt32(DbHelper.GetSingle("select count(1) from BD_USER where BUM_ID = $1", BUM_ID));
		}

		/// <summary>
		/// 得到最大的上级ID, 没有部门时为0
		/// </summary>
		public int GetMaxSJID()
		{
			// max over no rows is NULL, so coalesce turns an empty table into 0.
			return Convert.ToInt32(DbHelper.GetSingle("select coalesce(max(BUM_SJID), 0) from BD_DEPARTMENT"));
		}

		public int GetNextBUM_ID()
		{
			// Gives max(BUM_ID) + 1, or 1 when the table is empty.
			return GetNextID();
		}

		/// <summary>
		/// 检查部门名称是否已存在
		/// </summary>
		public bool CheckMC(string BUM_MC)
		{
			// True when at least one department has exactly this name.
			return Any("BUM_MC = $1", BUM_MC);
		}
	}
}
