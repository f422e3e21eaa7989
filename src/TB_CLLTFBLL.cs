/*
 * Business-layer facade for one record type whose data object comes from the factory as an
 * interface. Each method forwards unchanged. Add, update, delete and single-record fetch go to the
 * data layer's BySql variants, while list, count and paging use its plain methods.
 */
using System.Data;
using BELVIDEX.RENVETRO.Model;
using BELVIDEX.RENVETRO.IDAL;
using Best.Framework.DALFactory;

namespace BELVIDEX.RENVETRO.BLL
{
	public class TB_CLLTFBLL
	{
		private readonly ITB_CLLTFDAL dal = DataAccess.CreateTB_CLLTF();

        #region  BasicMethod
        /// <summary>
        /// Returns the raw set from the data layer; callers must pull the value out of its table
        /// themselves.
        /// </summary>
        public DataSet getMaxID()
        {
            return dal.getMaxID();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(TB_CLLTFInfo model)
        {
            // Maps onto AddBySql rather than an Add method, so changes to insert behaviour belong
            // there.
            return dal.AddBySql(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(TB_CLLTFInfo model)
        {
            return dal.UpdateBySql(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return dal.DeleteBySql(ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BELVIDEX.RENVETRO.Model.TB_CLLTFInfo GetModel(int ID)
        {
            return dal.GetModelBySql(ID);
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
        #endregion  BasicMethod
    }
}
