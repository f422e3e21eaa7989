/*
 * Business-layer facade for one record type, forwarding each call to a factory-made data
 * interface. Writes and single-record fetch use the data layer's BySql methods. It also offers an
 * existence check by a string key rather than the int id used for delete and fetch. A separate
 * query returns a set from the data layer's getSKGYSJBJH.
 */
using System.Data;
using BELVIDEX.RENVETRO.Model;
using BELVIDEX.RENVETRO.IDAL;
using Best.Framework.DALFactory;

namespace BELVIDEX.RENVETRO.BLL
{
    public class TB_DJSKCBBLL
    {
        private readonly ITB_DJSKCBDAL dal = DataAccess.CreateTB_DJSKCB();

        #region  BasicMethod
        /// <summary>
        /// Returns the raw set; extracting the value is left to the caller.
        /// </summary>
        public DataSet getMaxID()
        {
            return dal.getMaxID();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string JH)
        {
            return dal.Exists(JH);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(TB_DJSKCBInfo model)
        {
            return dal.AddBySql(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(TB_DJSKCBInfo model)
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
        public BELVIDEX.RENVETRO.Model.TB_DJSKCBInfo GetModel(int ID)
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
        public DataSet getSKGYSJBJH()
        {
            // Passes no filter or paging, so the set comes back exactly as the data layer builds
            // it.
            return dal.getSKGYSJBJH();
        }

        #endregion  BasicMethod

    }
}
