/*
 * Reads and writes BD_ROLEMENU rows, where a row is identified by JSD_ID and MNU_ID together,
 * although the base class is given JSD_ID alone as its key. The single-row methods pass both keys
 * as positional parameters $1 and $2, while the DataTable overload of Update rebuilds one role's
 * whole menu set.
 */
namespace BELVIDEX.RENVETRO.DAL
{
	using BELVIDEX.RENVETRO.IDAL;
	using BELVIDEX.RENVETRO.Model;
	using System;
	using System.Collections;
	using System.Data;
	using System.Linq;

	/// <summary>
	/// 数据访问类: 角色菜单 BD_ROLEMENU, 主键为 JSD_ID 与 MNU_ID
	/// </summary>
	public class BDRoleMenuDAL : BaseDAL<BDRoleMenuModel, decimal>, IBDRoleMenu
	{
		public BDRoleMenuDAL() : base("BD_ROLEMENU", "JSD_ID") { }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(decimal JSD_ID, decimal MNU_ID)
		{
			return Any("JSD_ID = $1 and MNU_ID = $2", JSD_ID, MNU_ID);
		}

		/// <summary>
		/// 更新一条数据: 设置 JSE_ID
		/// </summary>
		public new bool Update(BDRoleMenuModel model)
		{
			// Hides rather than overrides the base Update, so a caller holding a BaseDAL reference
			// still runs the base version.
			return DbHelper.ExecuteSql("update BD_ROLEMENU set JSE_ID = $3 where JSD_ID = $1 and MNU_ID = $2", model.JSD_ID, model.MNU_ID, model.JSE_ID) > 0;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(decimal JSD_ID, decimal MNU_ID)
		{
			return DbHelper.ExecuteSql("delete from BD_ROLEMENU where JSD_ID = $1 and MNU_ID = $2", JSD_ID, MNU_ID) > 0;
		}

		/// <summary>
		/// 得到一个对象实体, 不存在时为null
		/// </summary>
		public BDRoleMenuModel GetModel(decimal JSD_ID, decimal MNU_ID)
		{
			return FirstModel("JSD_ID = $1 and MNU_ID = $2", JSD_ID, MNU_ID);
		}

		/// <summary>
		/// 功能赋给角色: 以 dt 的每行 (MNU_ID 列) 替换该角色的全部菜单, 在一个语句中完成
		/// </summary>
		public bool Update(DataTable dt, string JSE_ID)
		{
			decimal[] menus = dt.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["MNU_ID"])).ToArray();
			// The delete runs as a CTE in the same statement, and the new JSD_IDs come from the
			// previous maximum plus the 1-based ordinal, e.g. max 40 with three menus gives 41,
			// 42, 43. An empty dt only deletes.
			DbHelper.ExecuteSql("with d as (delete from BD_ROLEMENU where JSE_ID = $1)"
				+ " insert into BD_ROLEMENU (JSD_ID, MNU_ID, JSE_ID) select (select coalesce(max(JSD_ID), 0) from BD_ROLEMENU) + n, m, $1"
				+ " from unnest($2::numeric[]) with ordinality as u(m, n)", int.Parse(JSE_ID), menus);
			return true;
		}

		/// <summary>
		/// 删除该角色的全部菜单
		/// </summary>
		public bool Delete(int JSE_ID)
		{
			return DbHelper.ExecuteSql("delete from BD_ROLEMENU where JSE_ID = $1", JSE_ID) > 0;
		}

		public void ExecuteSqlTran(ArrayList alSQL)
		{
			DbHelper.ExecuteSqlTran(alSQL);
		}
	}
}
