namespace BELVIDEX.RENVETRO.IDAL
{
	using BELVIDEX.RENVETRO.Model;
	using System.Collections;
	using System.Data;

	/// <summary>
	/// 各表共有的数据访问接口
	/// </summary>
	public interface IBaseDAL<T, TKey>
	{
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		bool Exists(TKey key);
		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Add(T model);
		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(T model);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(TKey key);
		/// <summary>
		/// 批量删除数据
		/// </summary>
		bool DeleteList(string keyList);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		T GetModel(TKey key);
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		T DataRowToModel(DataRow row);
		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataSet GetList(string strWhere);
		/// <summary>
		/// 获得记录总数
		/// </summary>
		int GetRecordCount(string strWhere);
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		/// <summary>
		/// 得到下一个ID
		/// </summary>
		int GetNextID();
		/// <summary>
		/// 得到最大ID
		/// </summary>
		DataSet getMaxID();
		bool AddBySql(T model);
		bool UpdateBySql(T model);
		bool DeleteBySql(TKey key);
		T GetModelBySql(TKey key);
	}

	/// <summary>
	/// 部门
	/// </summary>
	public interface IBDDepartment : IBaseDAL<BDDepartmentModel, int>
	{
		int GetRenShu(int BUM_ID);
		int GetMaxSJID();
		int GetNextBUM_ID();
		bool CheckMC(string BUM_MC);
	}

	/// <summary>
	/// 菜单
	/// </summary>
	public interface IBDMenu : IBaseDAL<BDMenuModel, int>
	{
		DataTable GetMenu(int JSE_ID, int parentId);
		string GetTitlePath(string MNU_ID);
		int GetNum(string strWhere);
	}

	/// <summary>
	/// 动力机
	/// </summary>
	public interface IBDPOVERMACHINE : IBaseDAL<BDPOVERMACHINEModel, decimal>
	{
	}

	/// <summary>
	/// 角色
	/// </summary>
	public interface IBDRole : IBaseDAL<BDRoleModel, int>
	{
		DataTable GetData(string strWhere);
		bool CheckMC(string strWhere);
	}

	/// <summary>
	/// 角色菜单, 主键为 JSD_ID 与 MNU_ID 两列
	/// </summary>
	public interface IBDRoleMenu
	{
		bool Exists(decimal JSD_ID, decimal MNU_ID);
		bool Add(BDRoleMenuModel model);
		bool Update(BDRoleMenuModel model);
		bool Delete(decimal JSD_ID, decimal MNU_ID);
		BDRoleMenuModel GetModel(decimal JSD_ID, decimal MNU_ID);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		int GetNextID();
		bool Update(DataTable dt, string JSE_ID);
		bool Delete(int JSE_ID);
		void ExecuteSqlTran(ArrayList alSQL);
	}

	/// <summary>
	/// 用户
	/// </summary>
	public interface IBDUser : IBaseDAL<BDUserModel, int>
	{
		BDUserModel GetModel(string userCode);
		DataTable GetBendData(string strWhere);
		bool CheckCode(string USE_CODE);
		bool CheckCode(string USE_CODE, string Cur_USE_ID);
		int CheckUserAndPwd(string UserCode, string Pwd);
		bool UpdatePwd(int USE_ID, string Pwd);
	}

	public interface ITB_CLLTFDAL : IBaseDAL<TB_CLLTFInfo, int>
	{
	}

	public interface ITB_DJSKCBDAL : IBaseDAL<TB_DJSKCBInfo, int>
	{
		bool Exists(string JH);
		DataSet getSKGYSJBJH();
	}

	public interface ITB_SKJSDAL : IBaseDAL<TB_SKJSInfo, int>
	{
	}
}
