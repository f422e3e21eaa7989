/*
 * Data access for BD_POVERMACHINE keyed on the decimal DJID, with only the BaseDAL operations.
 */
namespace BELVIDEX.RENVETRO.DAL
{
	using BELVIDEX.RENVETRO.IDAL;
	using BELVIDEX.RENVETRO.Model;

	/// <summary>
	/// 数据访问类: BD_POVERMACHINE
	/// </summary>
	public class BDPOVERMACHINEDAL : BaseDAL<BDPOVERMACHINEModel, decimal>, IBDPOVERMACHINE
	{
		public BDPOVERMACHINEDAL() : base("BD_POVERMACHINE", "DJID") { }
	}
}
