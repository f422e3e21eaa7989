namespace BELVIDEX.RENVETRO.BLL
{
	using Best.Framework.DALFactory;
	using BELVIDEX.RENVETRO.IDAL;
	using Maticsoft.Common;
	using Model;
	using System.Collections;
	using System.Data;

	/// <summary>
	/// Business layer for Skgysjb records. It creates the concrete DAL class directly rather than
	/// through the DataAccess factory, so the implementation is fixed at compile time.
	/// </summary>
	public class SkgysjbBLL
	{
		private BELVIDEX.RENVETRO.DAL.SkgysjbDAL dal = new BELVIDEX.RENVETRO.DAL.SkgysjbDAL();

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(decimal ID)
		{
			return this.dal.Exists(ID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELVIDEX.RENVETRO.Model.SkgysjbModel model)
		{
			return this.dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELVIDEX.RENVETRO.Model.SkgysjbModel model)
		{
			return this.dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(decimal ID)
		{
			return this.dal.Delete(ID);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string IDlist)
		{
			return this.dal.DeleteList(IDlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.SkgysjbModel GetModel(int ID)
		{
			// Lookup takes an int id, while Exists and Delete take decimal.
			return this.dal.GetModel(ID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return this.dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			return this.dal.GetRecordCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			return this.dal.GetListByPage(strWhere, orderby, startIndex, endIndex);
		}
		/// <summary>
		/// 设置井名管理办额查询分页
		/// </summary>
		public DataSet GetListByPage(string strWhere, int PageIndex, int pageSize)
		{
			// This overload pages by page index and size, not by start and end index. Its (string,
			// int, int) signature tells it apart from the four-argument version.
			return this.dal.GetListByPage(strWhere, PageIndex, pageSize);
		}

		/// <summary>
		/// 设置井网管理办中设计人自己的数据
		/// </summary>
		/// <param name="userCode"></param>
		/// <param name="wellCode"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageIndex"></param>
		/// <param name="recordCount"></param>
		/// <returns></returns>
		public DataTable getSKGYSJBData(string userCode, string wellCode, int pageSize, int pageIndex, out int recordCount)
		{
			// Forwards to getSKGYSJBDataBySQL with pageSize before pageIndex. recordCount is
			// always set by the data layer.
			return dal.getSKGYSJBDataBySQL(userCode, wellCode, pageSize, pageIndex, out recordCount);
		}
		/// <summary>
		/// 初始化时实体初始化一些属性
		/// </summary>
		/// <param name="objSKGYSJB"></param>
		public void InitSKGYSJB(BELVIDEX.RENVETRO.Model.SkgysjbModel objSKGYSJB)
		{
			// The model is changed in place; nothing is returned.
			dal.InitSKGYSJB(objSKGYSJB);
		}
		public int GetNextID()
		{
			return this.dal.GetNextID();
		}
		/// <summary>
		/// 得到下一个指定字段的Id
		/// </summary>
		/// <returns></returns>
		public int GetNextID(string FieldName)
		{
			// The field name goes to the data layer as given, and the next id is taken for that
			// field.
			return this.dal.GetNextID(FieldName);
		}
		/// <summary>
		/// 调整字段大小，在实体外调用此方法可使一些大小为0的数字类型字段变为最小值
		/// 这样可使数据顺利绑定到数据库
		/// </summary>
		/// <param name="objSKGYSJB"></param>
		public void SetValue(BELVIDEX.RENVETRO.Model.SkgysjbModel objSKGYSJB)
		{
			// Changes the passed model in place instead of returning a new one.
			dal.SetValue(objSKGYSJB);
		}
		/// <summary>
		/// 如果为空字符串 设置成NULL 如果不为空或不存在字段设置为原始值返回
		/// </summary>
		/// <param name="NullObj"></param>
		/// <returns></returns>
		public string SetNotNull(string NullObj)
		{
			// Each SetNotNull overload forwards to the data overload of the same type. The
			// argument's static type picks it, e.g. an int literal selects the int version.
			return dal.SetNotNull(NullObj);
		}
		/// <summary>
		/// 如果为空字符串 设置成NULL 如果不为空或不存在字段设置为原始值返回
		/// </summary>
		/// <param name="NullObj"></param>
		/// <returns></returns>
		public int SetNotNull(int NullObj)
		{
			// The int version returns an int, so it can never yield a null.
			return dal.SetNotNull(NullObj);
		}
		/// <summary>
		/// 如果为空字符串 设置成NULL 如果不为空或不存在字段设置为原始值返回
		/// </summary>
		/// <param name="NullObj"></param>
		/// <returns></returns>
		public double SetNotNull(double NullObj)
		{
			// The double version likewise returns a plain double.
			return dal.SetNotNull(NullObj);
		}
		/// <summary>
		/// 批量删除所有数据
		/// </summary>
		public bool DeleteListAll(string IDlist)
		{
			// Takes the same id-list string as DeleteList but calls a different data method.
			return this.dal.DeleteListAll(IDlist);
		}


		/// <summary>
		/// 函数名称:     ExecuteSqlTran
		/// 函数功能:     封装提交到数据库的事务
		/// 输入参数:     ArrayList
		/// 返回值类型:   void
		/// </summary>
		public void ExecuteSqlTran(ArrayList alSQL)
		{
			dal.ExecuteSqlTran(alSQL);
		}

		/// <summary>
		/// 根据ID修改钻机队伍开钻时间
		/// </summary>
		public int UpdateCSRQ(string strID)
		{
			// Takes the id as a string and returns the data layer's int unchanged.
			return dal.UpdateCSRQ(strID);
		}

		/// <summary>
		/// 根据传入的SQL语句修改数据表
		/// </summary>
		/// <param name="strSQL"></param>
		/// <returns></returns>
		public int UpdateSHZT(string strSQL)
		{
			// The argument is a complete SQL statement, not an id, and it is run as given by the
			// data layer.
			return this.dal.UpdateSHZT(strSQL);
		}

		/// <summary>
		/// 根据ID修改提交状态未提交
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public int UpdateSJZT(string ID)
		{
			// The id is passed as a string; the int result comes from the data layer.
			return this.dal.UpdateSJZT(ID);
		}
		/// <summary>
		/// 修改挪用审批状态
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public int UpdateSKOK(string ID)
		{
			return this.dal.UpdateSKOK(ID);
		}

		/// <summary>
		/// 根据ID修改钻井液审批状态
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public int UpdateZYOK(string ID)
		{
			return this.dal.UpdateZYOK(ID);
		}
		/// <summary>
		/// 设置井名管理办中选中设计书通过
		/// </summary>
		/// <param name="strSQL"></param>
		/// <returns></returns>
		public int GetResultNum(string strSQL)
		{
			// Runs the given SQL through the data layer and returns its int result.
			return dal.GetResultNum(strSQL);
		}


		/// <summary>
		/// 设置井网管理办中选中设计书通过
		/// </summary>
		/// <param name="IDlist"></param>
		/// <param name="shr"></param>
		/// <returns></returns>
		public bool TGSH(string IDlist, string shr)
		{
			// The id list and the reviewer name are passed together to the data layer as strings.
			return this.dal.TGSH(IDlist, shr);
		}
		/// <summary>
		/// 审批管理中进行审批
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="OK"></param>
		/// <param name="SHWTGYY"></param>
		/// <param name="SHR"></param>
		/// <returns></returns>
		public bool SH(int ID, int OK, string SHWTGYY, string SHR)
		{
			// Forwards the id, the OK flag, the reason text and the reviewer in that order.
			return dal.SH(ID, OK, SHWTGYY, SHR);
		}
		/// <summary>
		/// 获取整个数据表
		/// </summary>
		/// <param name="strSQL"></param>
		/// <returns></returns>
		public DataTable GetData(string strSQL)
		{
			// Takes full SQL rather than a filter, unlike GetList.
			return this.dal.GetData(strSQL);
		}
		/// <summary>
		/// 设计书审批查询
		/// </summary>
		/// <param name="id"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageIndex"></param>
		/// <param name="recordCount"></param>
		/// <returns></returns>
		public DataTable QuerySchemeDesignWell(string id, int pageSize, int pageIndex, out int recordCount)
		{
			// Order here is pageSize then pageIndex, and recordCount is set by the data layer.
			return this.dal.QuerySchemeDesignWell(id, pageSize, pageIndex, out recordCount);
		}

		/// <summary>
		/// 设计书审批查询（根据井号查询）
		/// </summary>
		/// <param name="user_code"></param>
		/// <param name="wellCode"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageIndex"></param>
		/// <param name="recordCount"></param>
		/// <returns></returns>
		public DataTable QuerySchemeDesignWellByWellCode(string user_code, string wellCode, int pageSize, int pageIndex, out int recordCount)
		{
			return this.dal.QuerySchemeDesignWellByWellCode(user_code, wellCode, pageSize, pageIndex, out recordCount);
		}

		/// <summary>
		/// 修改施工设计委托人
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		public bool UpdateSchemeDesignWell(BELVIDEX.RENVETRO.Model.SkgysjbModel model)
		{
			return this.dal.UpdateSchemeDesignWell(model);
		}

		#region 井基本资料->设计书查询->查询（通过当前登录人员的权限查询其下所有焦点明细和角色为钻井提出单位的设计书）

		/// <summary>
		/// 井基本资料->设计书查询->查询（通过当前登录人员的权限查询其下所有焦点明细和角色为钻井提出单位的设计书）
		/// </summary>
		/// <param name="jh">井号</param>
		/// <param name="sjr">编写人</param>
		/// <param name="beginDate">开钻时间开始</param>
		/// <param name="endDate">开钻时间结束</param>
		/// <param name="pageSize"></param>
		/// <param name="pageIndex"></param>
		/// <param name="recordCount"></param>
		/// <returns></returns>
		public DataTable QueryWellSchemeDesignByUser(string jh, string sjr, string beginDate, string endDate, int pageSize, int pageIndex, out int recordCount)
		{
			// Start and end dates are passed as strings, so their format must suit the data layer.
			return this.dal.QueryWellSchemeDesignByUser(jh, sjr, beginDate, endDate, pageSize, pageIndex, out recordCount);
		}
		#endregion

		#endregion
	}
}
