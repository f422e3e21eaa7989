/*
 * Business layer for well-structure rows over a concrete Oracle data class. It reads rows by the
 * owning design record's id and updates them from a model.
 */
using System.Data;
using BELVIDEX.RENVETRO.Model;
using BELVIDEX.RENVETRO.IDAL;
using Best.Framework.DALFactory;
using BELVIDEX.RENVETRO.OracleDAL;
namespace BELVIDEX.RENVETRO.BLL
{
	public class YGCSBLL
	{
        /// <summary>
        /// Created directly, so this class is tied to that one data implementation.
        /// </summary>
        private YGCSDAL dal = new YGCSDAL();
        #region  BasicMethod

        /// <summary>
        /// 根据ygcsID查询对应的井身结构具体信息
        /// </summary>
        /// <param name="skgysjbId"></param>
        /// <returns></returns>
        public System.Data.DataTable QueryBySkgysjbId( int skgysjbId )
        {
            return dal.QueryBySkgysjbId( skgysjbId );
        }

        /// <summary>
        /// 更新井身结构数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateById( YGCSModel model )
        {
            // Returns the data layer's bool; the model is not checked at this layer.
            return dal.UpdateById( model );
        }
        #endregion  BasicMethod

    }
}
