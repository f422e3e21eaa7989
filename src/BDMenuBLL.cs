namespace BELVIDEX.RENVETRO.BLL
{
	using BELVIDEX.RENVETRO.IDAL;
	using Best.Framework.DALFactory;
	using System.Data;

	/// <summary>
	/// Business layer for menu records. All members pass their arguments straight to the
	/// factory-built data object.
	/// </summary>
	public class BDMenuBLL
	{
		private readonly IBDMenu dal = DataAccess.CreateBDMenu();

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int MNU_ID)
		{
			return dal.Exists(MNU_ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELVIDEX.RENVETRO.Model.BDMenuModel model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELVIDEX.RENVETRO.Model.BDMenuModel model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int MNU_ID)
		{

			return dal.Delete(MNU_ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string MNU_IDlist)
		{
			return dal.DeleteList(MNU_IDlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDMenuModel GetModel(int MNU_ID)
		{
			return dal.GetModel(MNU_ID);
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
		/// 根据用户组ID获取相应的菜单表
		/// </summary>
		/// <param name="JSE_ID"></param>
		/// <returns></returns>
		public DataTable GetMenu(int JSE_ID, int parentId)
		{
			// Both the role id and parentId go to the data layer unchanged; any filtering by them
			// happens there.
			return dal.GetMenu(JSE_ID, parentId);
		}
		/// <summary>
		/// 根据菜单ID获取菜单导航
		/// </summary>
		/// <param name="MNU_ID"></param>
		/// <returns></returns>
		public string GetTitlePath(string MNU_ID)
		{
			// The menu id is taken as a string here, unlike the int ids used by Exists, Delete and
			// GetModel.
			return dal.GetTitlePath(MNU_ID);
		}

		/// <summary>
		/// Takes a raw filter string like GetList and returns the data layer's int unchanged.
		/// </summary>
		public int GetNum(string strWhere)
		{
			return dal.GetNum(strWhere);
		}

		/// <summary>
		/// The id comes from the data layer; nothing is reserved here.
		/// </summary>
		public int GetNextID()
		{
			return dal.GetNextID();
		}
		#endregion  BasicMethod
	}
}
