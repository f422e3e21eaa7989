/*
 * Business-layer access to one record type keyed by a decimal id, mostly forwarding to a
 * factory-made data object. Two features sit on top of that. One is a per-id model cache in a
 * shared data cache. The other converts result tables into typed model lists by running each row
 * through the data object's row mapper.
 */
namespace BELVIDEX.RENVETRO.BLL
{
	using BELVIDEX.RENVETRO.IDAL;
	using Best.Framework.DALFactory;
	using System;
	using System.Collections.Generic;
	using System.Data;

	public class BDPOVERMACHINEBLL
	{
		private readonly IBDPOVERMACHINE dal = DataAccess.CreateBDPOVERMACHINE();

		public BDPOVERMACHINEBLL()
		{
		}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(decimal DJID)
		{
			return this.dal.Exists(DJID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel model)
		{
			return this.dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel model)
		{
			return this.dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(decimal DJID)
		{
			return this.dal.Delete(DJID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string DJIDlist)
		{
			return this.dal.DeleteList(DJIDlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel GetModel(decimal DJID)
		{
			return this.dal.GetModel(DJID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel GetModelByCache(decimal DJID)
		{
			// The key is the prefix plus the id, e.g. DJID 15 gives "BDPOVERMACHINEModel-15", so
			// each id has its own cache entry.
			string CacheKey = "BDPOVERMACHINEModel-" + DJID;
			object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(DJID);
				try
				{
					// A null lookup is not stored, so a missing id reaches the database again on
					// every call.
					if (objModel != null)
					{
						int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The entry uses an absolute expiry of now plus the configured minutes,
						// with TimeSpan.Zero as the sliding window. A failure reading the setting
						// or storing the entry is swallowed, and the freshly loaded model is still
						// returned.
						Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch { }
			}
			return (BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return this.dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned set is read.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel> DataTableToList(DataTable dt)
		{
			List<BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel> modelList = new List<BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				BELVIDEX.RENVETRO.Model.BDPOVERMACHINEModel model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					// Rows that the mapper turns into null are skipped, so the list can be shorter
					// than the table; an empty table yields an empty list.
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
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
			return dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}

		#endregion  BasicMethod
	}
}
