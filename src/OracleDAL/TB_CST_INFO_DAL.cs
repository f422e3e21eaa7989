namespace BELVIDEX.RENVETRO.OracleDAL
{
	using BELVIDEX.RENVETRO.DAL;
	using System.Data;

	/// <summary>
	/// 数据访问类: 常量 TB_CST_INFO
	/// </summary>
	public class TB_CST_INFO_DAL
	{
		/// <summary>
		/// 该类型的常量, 按 CST_CODE 排序; 类型为null时为全部常量
		/// </summary>
		public DataTable QueryConstItems(string cstType)
		{
			if (cstType == null)
			{
				return DbHelper.Query("select * from TB_CST_INFO order by CST_TYPE, CST_CODE").Tables[0];
			}
			return DbHelper.Query("select * from TB_CST_INFO where CST_TYPE = $1 order by CST_CODE", cstType).Tables[0];
		}
	}
}
