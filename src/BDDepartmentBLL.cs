/*
 * Business-layer facade over the department data access. Each public method forwards its arguments
 * unchanged to the interface held in one field and returns that result, with no checks, caching or
 * conversion added. Record lookup, single and batch changes, filtered and paged lists, head count,
 * and the next-id and duplicate-name queries all go through that same object.
 */
namespace BELVIDEX.RENVETRO.BLL
{
	using BELVIDEX.RENVETRO.IDAL;
	using Best.Framework.DALFactory;
	using System.Data;

	public class BDDepartmentBLL
	{
		/// <summary>
		/// The factory creates this once per instance, so it decides which concrete data layer
		/// serves the calls. It is readonly, so every call on this instance uses the same object.
		/// </summary>
		private readonly IBDDepartment dal = DataAccess.CreateBDDepartment();

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int BUM_ID)
		{
			return dal.Exists(BUM_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELVIDEX.RENVETRO.Model.BDDepartmentModel model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELVIDEX.RENVETRO.Model.BDDepartmentModel model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int BUM_ID)
		{

			return dal.Delete(BUM_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string BUM_IDlist)
		{
			return dal.DeleteList(BUM_IDlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDDepartmentModel GetModel(int BUM_ID)
		{
			return dal.GetModel(BUM_ID);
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
		/// 得到机构人数
		/// </summary>
		public int GetRenShu(int BUM_ID)
		{
			return dal.GetRenShu(BUM_ID);
		}

		/// <summary>
		/// 得到上级ID
		/// </summary>
		public int GetMaxSJID()
		{
			return dal.GetMaxSJID();
		}

		/// <summary>
		/// Returns whatever id the data layer computes; nothing at this layer reserves that id for
		/// the caller.
		/// </summary>
		public int GetNextBUM_ID()
		{
			return dal.GetNextBUM_ID();
		}
		/// <summary>
		/// 检查部门名称是否重复
		/// </summary>
		/// <returns></returns>
		public bool CheckMC(string BUM_MC)
		{
			return dal.CheckMC(BUM_MC);
		}
		#endregion  BasicMethod
	}
}
