namespace BELVIDEX.RENVETRO.DAL
{
	using BELVIDEX.RENVETRO.IDAL;
	using BELVIDEX.RENVETRO.Model;
	using System.Data;

	/// <summary>
	/// 数据访问类: 角色 BD_ROLE
	/// </summary>
	public class BDRoleDAL : BaseDAL<BDRoleModel, int>, IBDRole
	{
		public BDRoleDAL() : base("BD_ROLE", "JSE_ID") { }

		/// <summary>
		/// 查询角色, strWhere 可带自己的 order by
		/// </summary>
		public DataTable GetData(string strWhere)
		{
			return GetList(strWhere).Tables[0];
		}

		/// <summary>
		/// 是否有角色符合条件
		/// </summary>
		public bool CheckMC(string strWhere)
		{
			return GetRecordCount(strWhere) > 0;
		}
	}
}
