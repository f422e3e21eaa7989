/*
 * Holds a factory-made department data object but exposes no members using it.
 */
namespace BELVIDEX.RENVETRO.BLL
{
	using BELVIDEX.RENVETRO.IDAL;
	using Best.Framework.DALFactory;

	public class IBDDepartmentBLL
	{
		private readonly IBDDepartment dal = DataAccess.CreateBDDepartment();
	}
}
