/*
 * Thin business layer over a concrete Oracle data class for constant lookup lists.
 */
using System.Data;
using BELVIDEX.RENVETRO.Model;
using BELVIDEX.RENVETRO.IDAL;
using Best.Framework.DALFactory;
using BELVIDEX.RENVETRO.OracleDAL;
namespace BELVIDEX.RENVETRO.BLL
{
    public class TB_CST_INFO_BLL
    {
        private TB_CST_INFO_DAL dal = new TB_CST_INFO_DAL();
        #region  BasicMethod

        /// <summary>
        /// 查询对应的常量列表
        /// </summary>
        /// <param name="cstType"></param>
        /// <returns></returns>
        public System.Data.DataTable QueryConstItems( string cstType=null )
        {
            // cstType defaults to null and goes through unchanged, so the data layer decides what
            // an omitted type returns.
            return dal.QueryConstItems( cstType );
        }
        #endregion  BasicMethod

    }
}
