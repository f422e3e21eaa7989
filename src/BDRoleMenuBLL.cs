/*
 * Business-layer facade for role-to-menu link records, addressed by a pair of decimal ids. All
 * methods forward to one factory-made data object. Beyond single-row work, it offers a bulk save
 * from a table for one role, removal of a role's links by role id, and passing a list of
 * statements to the data layer's transaction runner.
 */
namespace BELVIDEX.RENVETRO.BLL
{
	using BELVIDEX.RENVETRO.IDAL;
	using Best.Framework.DALFactory;
	using System.Collections;
	using System.Data;

	public class BDRoleMenuBLL
	{
		private readonly IBDRoleMenu dal = DataAccess.CreateBDRoleMenu();

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(decimal JSD_ID, decimal MNU_ID)
		{
			// Both ids together form the key, so existence, delete and fetch each need the role id
			// and the menu id.
			return dal.Exists(JSD_ID, MNU_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELVIDEX.RENVETRO.Model.BDRoleMenuModel model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELVIDEX.RENVETRO.Model.BDRoleMenuModel model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(decimal JSD_ID, decimal MNU_ID)
		{
			return dal.Delete(JSD_ID, MNU_ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDRoleMenuModel GetModel(decimal JSD_ID, decimal MNU_ID)
		{
			return dal.GetModel(JSD_ID, MNU_ID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		public int GetNextID()
		{
			return dal.GetNextID();
		}
		/// <summary>
		/// 功能赋给角色界面中保存操作
		/// </summary>
		/// <param name="dt"></param>
		/// <param name="JSE_ID"></param>
		/// <returns></returns>
		public bool Update(DataTable dt, string JSE_ID)
		{
			// The whole table and the role id, as a string, go through in one call; the data layer
			// decides how rows are matched and written.
			return dal.Update(dt, JSE_ID);
		}
		public bool Delete(int JSE_ID)
		{
			return dal.Delete(JSE_ID);
		}
		public void ExecuteSqlTran(ArrayList alSQL)
		{
			dal.ExecuteSqlTran(alSQL);
		}
		#endregion  BasicMethod
	}
}
