namespace BELVIDEX.RENVETRO.OracleDAL
{
	using BELVIDEX.RENVETRO.DAL;
	using BELVIDEX.RENVETRO.Model;
	using System.Data;

	/// <summary>
	/// 数据访问类: 井身结构 YGCS
	/// </summary>
	public class YGCSDAL : BaseDAL<YGCSModel, int>
	{
		public YGCSDAL() : base("YGCS", "ID") { }

		/// <summary>
		/// 设计书的井身结构, 按 KC 排序
		/// </summary>
		public DataTable QueryBySkgysjbId(int skgysjbId)
		{
			return DbHelper.Query("select * from YGCS where SKGYSJB_ID = $1 order by KC", skgysjbId).Tables[0];
		}

		/// <summary>
		/// 按 ID 更新井身结构
		/// </summary>
		public bool UpdateById(YGCSModel model)
		{
			return Update(model);
		}
	}
}
