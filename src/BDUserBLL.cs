/*
 * Business-layer facade for user accounts that forwards to a factory-made data object. On top of
 * the pass-through calls, it keeps a per-id model cache in the shared data cache and builds typed
 * model lists from result rows. It also exposes lookup by user code, code uniqueness checks for
 * create and edit, a credential check that returns an int status, and a password change.
 */
namespace BELVIDEX.RENVETRO.BLL
{
	using BELVIDEX.RENVETRO.IDAL;
	using Best.Framework.DALFactory;
	using Maticsoft.Common;
	using System;
	using System.Collections.Generic;
	using System.Data;

	public class BDUserBLL
	{
		private readonly IBDUser dal = DataAccess.CreateBDUser();

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELVIDEX.RENVETRO.Model.BDUserModel model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELVIDEX.RENVETRO.Model.BDUserModel model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{

			return dal.Delete(ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist)
		{
			return dal.DeleteList(IDlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDUserModel GetModel(int userId)
		{
			return dal.GetModel(userId);
		}

		/// <summary>
		///根据userCode 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDUserModel GetModel(string userCode)
		{
			return dal.GetModel(userCode);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDUserModel GetModelByCache(int ID)
		{
			
			// There is one entry per id, e.g. ID 7 gives key "BDUserModel-7". A null lookup is not
			// cached, so unknown ids reach the database on every call.
			string CacheKey = "BDUserModel-" + ID;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(ID);
				try
				{
					if (objModel != null)
					{
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The entry expires at now plus the configured minutes, with no sliding
						// window. Errors reading the setting or caching are swallowed, and the
						// loaded model is returned anyway.
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch { }
			}
			return (BELVIDEX.RENVETRO.Model.BDUserModel)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<BELVIDEX.RENVETRO.Model.BDUserModel> GetModelList(string strWhere)
		{
			List<BELVIDEX.RENVETRO.Model.BDUserModel> modelList = new List<BELVIDEX.RENVETRO.Model.BDUserModel>();
			// Only the first table of the set is read. Every row's mapping is added with no null
			// check, so the list has exactly one entry per row.
			foreach (DataRow row in dal.GetList(strWhere).Tables[0].Rows)
			{
				modelList.Add(dal.DataRowToModel(row));
			}
			return modelList;
		}
		public DataTable GetBendData(string strWhere)
		{
			return dal.GetBendData( strWhere);
		}

		/// <summary>
		/// 检查用户编号是否存在
		/// </summary>
		/// <param name="USE_CODE"></param>
		/// <returns></returns>
		public bool CheckCode(string USE_CODE)
		{
			return dal.CheckCode(USE_CODE);
		}
		/// <summary>
		/// 修改时检查用户编号是否存在
		/// </summary>
		/// <param name="USE_CODE"></param>
		/// <param name="Cur_USE_ID"></param>
		/// <returns></returns>
		public bool CheckCode(string USE_CODE,string Cur_USE_ID)
		{
			// This edit-time variant passes the id of the record being edited alongside the code.
			return dal.CheckCode( USE_CODE, Cur_USE_ID);
		}
		/// <summary>
		/// 检查用户名是否存在,如存在是否是激活状态
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Pwd"></param>
		/// <returns></returns>
		public int CheckUserAndPwd(string UserCode,string Pwd)
		{
			// Returns the data layer's int unchanged; this layer maps no status codes, so their
			// meaning is set there.
			return dal.CheckUserAndPwd(UserCode, Pwd);
		}
		public int GetNextID()
		{
			return dal.GetNextID();
		}
		/// <summary>
		/// 修改用户的密码
		/// </summary>
		public bool UpdatePwd(int USE_ID, string Pwd)
		{
			return dal.UpdatePwd(USE_ID, Pwd);
		}
		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return dal.GetRecordCount( strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage( strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	}
}
