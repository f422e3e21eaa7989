/*
 * Business-layer wrapper that forwards each call for TB_DDJ records to one data-access object and
 * returns its result unchanged, adding no checks or logic of its own.
 */
using System.Data;
using BELVIDEX.RENVETRO.Common;
using BELVIDEX.RENVETRO.Model;
namespace  BELVIDEX.RENVETRO.BLL
{
	/// <summary>
	/// TB_DDJ
	/// </summary>
	public class TB_DDJBLL
	{
        /// <summary>
        /// Created once per instance and shared by all methods, so every call on one instance goes
        /// through the same data-access object.
        /// </summary>
        private readonly BELVIDEX.RENVETRO.DAL.TB_DDJDAL dal = new BELVIDEX.RENVETRO.DAL.TB_DDJDAL();
		public TB_DDJBLL()
		{}
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public DataSet getMaxID()
        {
            // The data layer's DataSet is returned as is, not a number, so callers read the value
            // out of it.
            return dal.getMaxID();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(BELVIDEX.RENVETRO.Model.TB_DDJInfo model)
        {
            // The bool comes straight from the data layer; the model is not validated here.
            return dal.AddBySql(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BELVIDEX.RENVETRO.Model.TB_DDJInfo model)
        {
            return dal.UpdateBySql(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int BIANHAO)
        {
            // BIANHAO is the same key GetModel takes.
            return dal.DeleteBySql(BIANHAO);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELVIDEX.RENVETRO.Model.TB_DDJInfo GetModel(int BIANHAO)
        {
            return dal.GetModelBySql(BIANHAO);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is passed through unchanged, so the filter text must already suit the data
            // layer's query.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获取记录总数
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
            // Paging bounds are forwarded untouched; nothing here checks that startIndex does not
            // exceed endIndex.
            return dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
        }
        #endregion
	}
}
