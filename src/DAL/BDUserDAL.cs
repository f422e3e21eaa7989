/*
 * Reads and updates BD_USER rows with positional SQL parameters through the BaseDAL helpers,
 * covering lookup by user code, duplicate-code checks, the login check and password changes.
 */
namespace BELVIDEX.RENVETRO.DAL
{
	using BELVIDEX.RENVETRO.IDAL;
	using BELVIDEX.RENVETRO.Model;
	using System;
	using System.Data;

	/// <summary>
	/// 数据访问类: 用户 BD_USER
	/// </summary>
	public class BDUserDAL : BaseDAL<BDUserModel, int>, IBDUser
	{
		public BDUserDAL() : base("BD_USER", "USE_ID") { }

		/// <summary>
		/// 根据用户编号得到一个对象实体, 不存在时为null
		/// </summary>
		public BDUserModel GetModel(string userCode)
		{
			return FirstModel("USE_CODE = $1", userCode);
		}

		/// <summary>
		/// 用户及其部门名称 BUM_MC 与角色名称 JSE_MC, 供绑定
		/// </summary>
		public DataTable GetBendData(string strWhere)
		{
			// The join is wrapped as derived table t so strWhere can filter on BUM_MC and JSE_MC,
			// and the left joins keep users with no department or role, whose names come back
			// null.
			return DbHelper.Query("select * from (select u.*, d.BUM_MC, r.JSE_MC from BD_USER u left join BD_DEPARTMENT d on d.BUM_ID = u.BUM_ID"
				+ " left join BD_ROLE r on r.JSE_ID = u.JSE_ID) t" + Where(strWhere)).Tables[0];
		}

		/// <summary>
		/// 用户编号是否已存在
		/// </summary>
		public bool CheckCode(string USE_CODE)
		{
			return Any("USE_CODE = $1", USE_CODE);
		}

		/// <summary>
		/// 用户编号是否已被其他用户使用
		/// </summary>
		public bool CheckCode(string USE_CODE, string Cur_USE_ID)
		{
			// int.Parse throws if Cur_USE_ID is not a number.
			return Any("USE_CODE = $1 and USE_ID <> $2", USE_CODE, int.Parse(Cur_USE_ID));
		}

		/// <summary>
		/// 用户编号与密码相符时返回其状态 USE_ZT, 否则为 -1
		/// </summary>
		public int CheckUserAndPwd(string UserCode, string Pwd)
		{
			object state = DbHelper.GetSingle("select USE_ZT from BD_USER where USE_CODE = $1 and USE_PWD = $2", UserCode, Pwd);
			// -1 means no row matched both the code and the password.
			return state == null ? -1 : Convert.ToInt32(state);
		}

		/// <summary>
		/// 修改用户的密码
		/// </summary>
		public bool UpdatePwd(int USE_ID, string Pwd)
		{
			return DbHelper.ExecuteSql("update BD_USER set USE_PWD = $2 where USE_ID = $1", USE_ID, Pwd) > 0;
		}
	}
}
