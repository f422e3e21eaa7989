/*
 * Business-layer facade for roles. Every method hands its arguments straight to the
 * factory-created data object and returns its result, with no validation or caching in between.
 * Besides the usual existence, change, list, count and paging calls, it exposes a plain table
 * query, the next free id and a duplicate-name check.
 */
namespace BELVIDEX.RENVETRO.BLL
{
	using BELVIDEX.RENVETRO.IDAL;
	using Best.Framework.DALFactory;
	using System.Data;

	public class BDRoleBLL
	{
		/// <summary>
		/// The factory chooses this once per instance; it is readonly, so all calls share it.
		/// </summary>
		private readonly IBDRole dal = DataAccess.CreateBDRole();

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int JSE_ID)
		{
			return dal.Exists(JSE_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELVIDEX.RENVETRO.Model.BDRoleModel model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELVIDEX.RENVETRO.Model.BDRoleModel model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int JSE_ID)
		{

			return dal.Delete(JSE_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string JSE_IDlist)
		{
			return dal.DeleteList(JSE_IDlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDRoleModel GetModel(int JSE_ID)
		{
			return dal.GetModel(JSE_ID);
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

		/// <summary>
		/// 查询(带排序念,升序和降序排列)
		/// </summary>
		public DataTable GetData(string strWhere)
		{
			return dal.GetData(strWhere);
		}
		public int GetNextID()
		{
			return dal.GetNextID();
		}
		/// <summary>
		/// 检查角色名称是否重复
		/// </summary>
		/// <returns></returns>
		public bool CheckMC(string strWhere)
		{
			// The argument is named as a filter string yet goes through unchanged, so the data
			// layer fixes what it must contain.
			return dal.CheckMC(strWhere);
		}
		#endregion  BasicMethod
	}
}
