/*
 * Business logic for workflow log entries over a concrete Oracle data class. Add and delete report
 * success as a bool by catching any data-layer exception. The queries forward to the data layer:
 * pending work is split between a department view and a final-approval view, while done items and
 * one object's log are read directly.
 */
namespace BELVIDEX.RENVETRO.BLL
{
    using BELVIDEX.RENVETRO.OracleDAL;
    using BELVIDEX.RENVETRO.Model;
using System;
    using System.Data;
using BELVIDEX.RENVETRO.Common;

    /// <summary>
    /// <see cref="BELVIDEX.RENVETRO.Model.TB_Workflow_Log_Model"/>
    /// 工作流记录业务逻辑
    /// </summary>
    public class TB_Workflow_Log_BLL
    {
        private BELVIDEX.RENVETRO.OracleDAL.TB_Workflow_Log_DAL dal = new BELVIDEX.RENVETRO.OracleDAL.TB_Workflow_Log_DAL();

        #region 基础方法

        /// <summary>
        /// 新增工作日志
        /// </summary>
        /// <param name="logModel"></param>
        /// <returns></returns>
        public bool AddWorkflowLog(BELVIDEX.RENVETRO.Model.TB_Workflow_Log_Model logModel)
        {
            bool result = true;
            try
            {
                dal.AddWorkflowLog(logModel);
            }
            catch (Exception)
            {
                // Any exception becomes false and its details are dropped; true means only that
                // nothing was thrown.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 删除工作日志
        /// </summary>
        /// <param name="logModel"></param>
        /// <returns></returns>
        public bool DeleteWorkflowLog(BELVIDEX.RENVETRO.Model.TB_Workflow_Log_Model logModel)
        {
            bool result = true;
            try
            {
                dal.DeleteWorkflowLog(logModel);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region 业务方法
        /// <summary>
        /// 根据部门人员编号获取待处理的工作
        /// </summary>
        /// <param name="userCode">部门人员编号</param>
        /// <param name="isLastAudit"></param>
        /// <returns></returns>
        public DataTable GetWait(string userCode, bool isLastAudit, int pageSize, int pageIndex, out int recordCount)
        {
            /*部分审批或最后审批*/
            if (isLastAudit)
                return this.dal.GetLastWait(pageIndex, pageSize, out recordCount);
            else
                return this.dal.GetDepartWait(userCode, pageIndex, pageSize, out recordCount);
        }

        /// <summary>
        /// 获取一个用户已处理的事项
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public DataTable GetDone(string userCode, int pageIndex, int pageSize, out int recordCount)
        {
            // GetWait takes pageSize before pageIndex and swaps them for the data layer, while
            // this method's parameters already match the data layer's pageIndex-then-pageSize
            // order. GetWait also ignores userCode on its final-approval path.
            return this.dal.GetDone(userCode, pageIndex, pageSize, out recordCount);
        }


        /// <summary>
        /// 根据对象实体Id查询工作流日志
        /// </summary>
        /// <param name="objId"></param>
        /// <returns></returns>
        public DataTable GetWorkFowLog(string objId)
        {
            // The object id is a string passed through unchanged, and the table comes back as the
            // data layer builds it.
            return this.dal.GetWorkFowLog(objId);
        }

        #endregion
    }
}
