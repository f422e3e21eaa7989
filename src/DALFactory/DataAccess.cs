/*
 * Factory that returns data access objects through their IDAL interfaces, building a new instance
 * on every call with no caching or shared state. Callers depend only on the interfaces, so an
 * implementation can be swapped here alone.
 */
namespace Best.Framework.DALFactory
{
	using BELVIDEX.RENVETRO.DAL;
	using BELVIDEX.RENVETRO.IDAL;

	/// <summary>
	/// 数据访问类的工厂: 每次返回一个新的实现
	/// </summary>
	public static class DataAccess
	{
		public static IBDDepartment CreateBDDepartment()
		{
			return new BDDepartmentDAL();
		}

		public static IBDMenu CreateBDMenu()
		{
			return new BDMenuDAL();
		}

		public static IBDPOVERMACHINE CreateBDPOVERMACHINE()
		{
			return new BDPOVERMACHINEDAL();
		}

		public static IBDRole CreateBDRole()
		{
			return new BDRoleDAL();
		}

		public static IBDRoleMenu CreateBDRoleMenu()
		{
			return new BDRoleMenuDAL();
		}

		public static IBDUser CreateBDUser()
		{
			return new BDUserDAL();
		}

		public static ITB_CLLTFDAL CreateTB_CLLTF()
		{
			return new TB_CLLTFDAL();
		}

		public static ITB_DJSKCBDAL CreateTB_DJSKCB()
		{
			return new TB_DJSKCBDAL();
		}

		public static ITB_SKJSDAL CreateTB_SKJS()
		{
			return new TB_SKJSDAL();
		}
	}
}
