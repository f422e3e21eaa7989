/*
 * Business logic for the template directory tree over a concrete Oracle data class. Raw tables
 * from the data layer are turned into models here. A subtree query becomes a flat list in which
 * each non-root row carries a parent id and an open or closed state, and a single-item lookup uses
 * its first row only. Add and delete turn data-layer exceptions into a false result, and delete
 * also hands back the message.
 */
namespace BELVIDEX.RENVETRO.BLL
{
    using BELVIDEX.RENVETRO.OracleDAL;
using BELVIDEX.RENVETRO.Model;
using BELVIDEX.RENVETRO.Common;
using System;
    using System.Data;
    using System.Collections.Generic;

    /// <summary>
    /// <see cref="BELVIDEX.RENVETRO.Model.TB_Template_Menu_Model"/>
    /// 模板目录业务逻辑
    /// </summary>
    public class TB_Template_Menu_BLL
    {
        private BELVIDEX.RENVETRO.OracleDAL.TB_Template_Menu_DAL dal = new BELVIDEX.RENVETRO.OracleDAL.TB_Template_Menu_DAL();

        #region 基础方法
        public DataTable QueryTree(int parentId)
        {
            return dal.QueryTree(parentId);
        }

        public List<BELVIDEX.RENVETRO.Model.TB_Template_Menu_Model> QueryTreeList(int parentId)
        {
            var dataTable = this.dal.QueryTree(parentId);
            List<BELVIDEX.RENVETRO.Model.TB_Template_Menu_Model> modelList = new List<Model.TB_Template_Menu_Model>();
            foreach (DataRow row in dataTable.Rows)
            {
                BELVIDEX.RENVETRO.Model.TB_Template_Menu_Model menuModel = new TB_Template_Menu_Model();
                //将dataRow中的值取出来放到modelList中后给modelList中相应的模板目录赋值，然后将modelList传出去给前台
                menuModel.TMP_ID = ParseHelper.Parse<int>(row["tmp_id"]);
                menuModel.TMP_MC = ParseHelper.Parse<string>(row["tmp_mc"]);
                menuModel.TMP_MS = ParseHelper.Parse<string>(row["tmp_ms"]);
                menuModel.TMP_SX = ParseHelper.Parse<int>(row["tmp_sx"]);
                menuModel.TMP_URL = ParseHelper.Parse<string>(row["tmp_url"]);
                menuModel.TMP_ZT = ParseHelper.Parse<int>(row["tmp_zt"]);
                menuModel.TYP_CODE = ParseHelper.Parse<int>(row["typ_code"]);

                // A row whose id equals the requested parent is the starting node. It keeps the
                // model's default state and parent id, which marks it as the root.
                if (menuModel.TMP_ID != parentId)
                {
                    // typ_code is read again as a string, with "20" as the fallback argument. Only
                    // "30" gives "open": a row with typ_code 30 is open, and one with 10 is
                    // closed.
                    menuModel.state = ParseHelper.Parse<string>(row["typ_code"], "20").Equals("30") ? "open" : "closed";
                    menuModel._parentId = ParseHelper.Parse<int>(row["tmp_fid"]);
                }
                modelList.Add(menuModel);
            }
            return modelList;
        }

        /// <summary>
        /// 根据模板目录Id查询模板目录
        /// </summary>
        /// <param name="id">模板目录Id</param>
        /// <returns>返回模板目录Model</returns>
        public BELVIDEX.RENVETRO.Model.TB_Template_Menu_Model QueryItem(int id)
        {
            DataTable dt = this.dal.QueryItem(id);
            // A null or empty table gives null, so callers must check the result before use.
            if (dt == null || dt.Rows.Count == 0)
                return null;
            BELVIDEX.RENVETRO.Model.TB_Template_Menu_Model menuModel = new TB_Template_Menu_Model();
            foreach (DataRow row in dt.Rows)
            {
                //将dataRow中的值取出来赋给模板目录实体
                menuModel.TMP_ID = ParseHelper.Parse<int>(row["tmp_id"]);
                menuModel.TMP_MC = ParseHelper.Parse<string>(row["tmp_mc"]);
                menuModel.TMP_MS = ParseHelper.Parse<string>(row["tmp_ms"]);
                menuModel.TMP_SX = ParseHelper.Parse<int>(row["tmp_sx"]);
                menuModel.TMP_URL = ParseHelper.Parse<string>(row["tmp_url"]);
                menuModel.TMP_ZT = ParseHelper.Parse<int>(row["tmp_zt"]);
                menuModel.TYP_CODE = ParseHelper.Parse<int>(row["typ_code"]);
                // Only the first row is used; any further rows are ignored.
                break;
            }
            return menuModel;
        }

        public bool AddItem(Model.TB_Template_Menu_Model model)
        {
            bool result = true;
            try
            {
                result = dal.AddItem(model);
            }
            catch (Exception)
            {
                // The exception is discarded, so callers only learn that the add failed.
                result = false;
            }
            return result;
        }

        public bool DeleteItem(int id, ref string errMsg)
        {
            bool result = true;
            try
            {
                // The data layer's return value is not read; success means only that no exception
                // was thrown.
                dal.DeleteItem(id);
            }
            catch (Exception ex)
            {
                result = false;
                // errMsg is written only on failure and keeps the caller's value on success.
                errMsg = ex.Message;//返回信息
            }
            return result;
        }
        #endregion
    }
}
