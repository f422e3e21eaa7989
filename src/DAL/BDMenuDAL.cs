/*
 * Menu data access for BD_MENU keyed on MNU_ID. It lists a role's child menus through BD_ROLEMENU
 * and builds a navigation path by walking parent links with a recursive query.
 */
namespace BELVIDEX.RENVETRO.DAL
{
	using BELVIDEX.RENVETRO.IDAL;
	using BELVIDEX.RENVETRO.Model;
	using System.Data;

	/// <summary>
	/// 数据访问类: 菜单 BD_MENU
	/// </summary>
	public class BDMenuDAL : BaseDAL<BDMenuModel, int>, IBDMenu
	{
		public BDMenuDAL() : base("BD_MENU", "MNU_ID") { }

		/// <summary>
		/// 角色在上级菜单 parentId 下拥有的菜单, 按 MNU_SX 排序
		/// </summary>
		public DataTable GetMenu(int JSE_ID, int parentId)
		{
			// $1 is bound to JSE_ID and $2 to parentId, matching the order of the arguments.
			return DbHelper.Query("select * from BD_MENU where MNU_FID = $2 and MNU_ID in (select MNU_ID from BD_ROLEMENU where JSE_ID = $1) order by MNU_SX",
				JSE_ID, parentId).Tables[0];
		}

		/// <summary>
		/// 菜单导航: 自顶层菜单到本菜单的名称, 以 " > " 连接; 菜单不存在时为 ""
		/// </summary>
		public string GetTitlePath(string MNU_ID)
		{
			// Starts at the menu and climbs through MNU_FID, with lvl counting the steps; ordering
			// by lvl descending puts the top menu first. Example: menu 6 "审批" with parent 5 "设计书"
			// gives rows (审批, 0) and (设计书, 1), so the result is "设计书 > 审批". int.Parse throws on
			// non-numeric text.
			object path = DbHelper.GetSingle("with recursive p as (select MNU_MC, MNU_FID, 0 as lvl from BD_MENU where MNU_ID = $1"
				+ " union all select m.MNU_MC, m.MNU_FID, p.lvl + 1 from BD_MENU m join p on m.MNU_ID = p.MNU_FID)"
				+ " select string_agg(MNU_MC, ' > ' order by lvl desc) from p", int.Parse(MNU_ID));
			// With no matching menu, string_agg yields NULL, which GetSingle returns as null.
			return path == null ? "" : path.ToString();
		}

		public int GetNum(string strWhere)
		{
			return GetRecordCount(strWhere);
		}
	}
}
