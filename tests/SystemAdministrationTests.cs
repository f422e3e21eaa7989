/*
 * Exercises the system-administration business classes against an emptied database: departments,
 * users and login checks, roles, menus with role rights, and power machines. Tests build their own
 * rows with fixed IDs, so asserted ID lists, next IDs and counts follow from those inserts.
 * AssertLoadFailsWithoutTable hides a table for one call, to show that loading a row not yet
 * cached throws rather than returning null.
 */
using BELVIDEX.RENVETRO.BLL;
using BELVIDEX.RENVETRO.DAL;
using BELVIDEX.RENVETRO.Model;
using System.Collections;
using System.Data;
using System.Linq;
using Xunit;

namespace BELVIDEX.RENVETRO.Tests
{
	public class SystemAdministrationTests : DbTest
	{
		private static int[] Ids(DataTable dt, string column)
		{
			return dt.Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r[column])).ToArray();
		}

		/// <summary>
		/// USE_MC is the upper-cased code, which lets a cached read be checked against "ZHANG".
		/// </summary>
		private static void AddUser(int id, string code, string pwd, int department, int role, int state)
		{
			Assert.True(new BDUserBLL().Add(new BDUserModel { USE_ID = id, USE_CODE = code, USE_MC = code.ToUpper(), USE_PWD = pwd, BUM_ID = department, JSE_ID = role, USE_ZT = state }));
		}

		/// <summary>
		/// 表暂时不在时读取失败: 应抛出, 不当作没有记录
		/// </summary>
		private static void AssertLoadFailsWithoutTable(string table, System.Action load)
		{
			// The rename is undone in finally, so the table is back even when the assertion fails,
			// and later steps still see it.
			DbHelper.ExecuteSql("alter table " + table + " rename to " + table + "_OFF");
			try { Assert.ThrowsAny<System.Exception>(load); }
			finally { DbHelper.ExecuteSql("alter table " + table + "_OFF rename to " + table); }
		}

		[Fact]
		public void Departments_are_kept_counted_and_named_once()
		{
			BDDepartmentBLL bll = new BDDepartmentBLL();
			// On an empty table the next BUM_ID is 1 and the max BUM_SJID is 0.
			Assert.Equal(1, bll.GetNextBUM_ID());
			Assert.Equal(0, bll.GetMaxSJID());
			Assert.True(bll.Add(new BDDepartmentModel { BUM_ID = 1, BUM_MC = "钻井处", BUM_SJID = 0 }));
			Assert.True(bll.Add(new BDDepartmentModel { BUM_ID = 2, BUM_MC = "设计室", BUM_SJID = 1 }));
			Assert.True(bll.Add(new BDDepartmentModel { BUM_ID = 3, BUM_MC = "审核室", BUM_SJID = 1 }));
			Assert.True(bll.Update(new BDDepartmentModel { BUM_ID = 3, BUM_MC = "审批室", BUM_SJID = 2 }));
			Assert.Equal("审批室", bll.GetModel(3).BUM_MC);
			// After the update the max BUM_SJID is 2, and the next ID is max BUM_ID 3 + 1 = 4.
			Assert.Equal(2, bll.GetMaxSJID());
			Assert.Equal(4, bll.GetNextBUM_ID());
			Assert.True(bll.CheckMC("设计室"));
			// "审核室" was renamed above, so that name is no longer taken.
			Assert.False(bll.CheckMC("审核室"));
			AddUser(1, "a1", "p", 2, 1, 1);
			AddUser(2, "a2", "p", 2, 1, 1);
			AddUser(3, "b1", "p", 1, 1, 1);
			// GetRenShu counts a department's users: a1 and a2 are in department 2, and none are
			// in 3.
			Assert.Equal(2, bll.GetRenShu(2));
			Assert.Equal(0, bll.GetRenShu(3));
			Assert.Equal(3, bll.GetList("").Tables[0].Rows.Count);
			Assert.Equal(2, bll.GetRecordCount("BUM_SJID > 0"));
			// Positions 2 to 3 by BUM_ID give 2 and 3. With no order, BUM_ID runs descending, so
			// positions 1 to 2 give 3 and 2.
			Assert.Equal(new[] { 2, 3 }, Ids(bll.GetListByPage("", "BUM_ID", 2, 3).Tables[0], "BUM_ID"));
			Assert.Equal(new[] { 3, 2 }, Ids(bll.GetListByPage("", "", 1, 2).Tables[0], "BUM_ID"));
			// DeleteList takes a comma list of IDs.
			Assert.True(bll.DeleteList("1,2"));
			Assert.False(bll.Exists(2));
			Assert.True(bll.Delete(3));
			Assert.False(bll.Delete(3));
			Assert.Null(bll.GetModel(3));
		}

		[Fact]
		public void Users_log_in_only_with_their_password_while_active()
		{
			Assert.True(new BDDepartmentBLL().Add(new BDDepartmentModel { BUM_ID = 1, BUM_MC = "设计室" }));
			Assert.True(new BDRoleBLL().Add(new BDRoleModel { JSE_ID = 1, JSE_MC = "设计人" }));
			BDUserBLL users = new BDUserBLL();
			Assert.Equal(1, users.GetNextID());
			AddUser(1, "zhang", "p1", 1, 1, 1);
			AddUser(2, "li", "p2", 1, 1, 0);
			AddUser(3, "wang", "p3", 1, 1, 1);
			Assert.Equal(2, users.GetModel("li").USE_ID);
			Assert.Null(users.GetModel("zhao"));
			Assert.Equal("ZHANG", users.GetModelByCache(1).USE_MC);
			AssertLoadFailsWithoutTable("BD_USER", () => users.GetModelByCache(4));
			Assert.Equal(new[] { "li" }, users.GetModelList("USE_ZT = 0").Select(u => u.USE_CODE));
			// GetBendData joins in the department and role names.
			DataTable bound = users.GetBendData("USE_ID = 1");
			Assert.Equal("设计室", bound.Rows[0]["BUM_MC"]);
			Assert.Equal("设计人", bound.Rows[0]["JSE_MC"]);
			Assert.True(users.CheckCode("li"));
			Assert.False(users.CheckCode("zhao"));
			// The second argument is a USE_ID to leave out: li is ID 2, so checking against ID 1
			// finds li, but excluding ID 2 does not.
			Assert.True(users.CheckCode("li", "1"));
			Assert.False(users.CheckCode("li", "2"));
			// The result is 1 for the right password on an active user, -1 for a wrong password,
			// and 0 for the right password while USE_ZT is 0.
			Assert.Equal(1, users.CheckUserAndPwd("zhang", "p1"));
			Assert.Equal(-1, users.CheckUserAndPwd("zhang", "p2"));
			Assert.Equal(0, users.CheckUserAndPwd("li", "p2"));
			Assert.True(users.UpdatePwd(1, "new"));
			Assert.Equal(-1, users.CheckUserAndPwd("zhang", "p1"));
			Assert.Equal(1, users.CheckUserAndPwd("zhang", "new"));
			Assert.False(users.UpdatePwd(9, "x"));
			// Setting USE_ZT back to 1 lets li log in.
			Assert.True(users.Update(new BDUserModel { USE_ID = 2, USE_CODE = "li", USE_PWD = "p2", BUM_ID = 1, JSE_ID = 1, USE_ZT = 1 }));
			Assert.Equal(1, users.CheckUserAndPwd("li", "p2"));
			// With no order, positions 1 to 1 are the highest USE_ID, 3.
			Assert.Equal(new[] { 3 }, Ids(users.GetListByPage("", "", 1, 1).Tables[0], "USE_ID"));
			Assert.True(users.Delete(3));
			Assert.True(users.DeleteList("1"));
			Assert.False(users.Exists(1));
			Assert.Equal(1, users.GetRecordCount(""));
			Assert.Single(users.GetAllList().Tables[0].Rows);
		}

		[Fact]
		public void Roles_are_listed_in_the_callers_order_and_names_checked()
		{
			BDRoleBLL roles = new BDRoleBLL();
			Assert.True(roles.Add(new BDRoleModel { JSE_ID = 1, JSE_MC = "管理员" }));
			Assert.True(roles.Add(new BDRoleModel { JSE_ID = 2, JSE_MC = "设计人" }));
			Assert.Equal(3, roles.GetNextID());
			// GetData takes a raw where clause, so the caller can append its own order by.
			Assert.Equal(new[] { 2, 1 }, Ids(roles.GetData("1 = 1 order by JSE_ID desc"), "JSE_ID"));
			// CheckMC here takes a whole condition rather than a name.
			Assert.True(roles.CheckMC("JSE_MC = '设计人'"));
			Assert.False(roles.CheckMC("JSE_MC = '审核人'"));
			Assert.True(roles.Update(new BDRoleModel { JSE_ID = 2, JSE_MC = "审核人" }));
			Assert.Equal("审核人", roles.GetModel(2).JSE_MC);
		}

		[Fact]
		public void Menus_show_a_roles_rights_and_their_path()
		{
			BDMenuBLL menus = new BDMenuBLL();
			Assert.True(menus.Add(new BDMenuModel { MNU_ID = 1, MNU_MC = "系统管理", MNU_FID = 0, MNU_SX = 2 }));
			Assert.True(menus.Add(new BDMenuModel { MNU_ID = 2, MNU_MC = "用户管理", MNU_FID = 1, MNU_SX = 2 }));
			Assert.True(menus.Add(new BDMenuModel { MNU_ID = 3, MNU_MC = "角色管理", MNU_FID = 1, MNU_SX = 1 }));
			Assert.True(menus.Add(new BDMenuModel { MNU_ID = 4, MNU_MC = "设计书", MNU_FID = 0, MNU_SX = 1 }));
			Assert.True(menus.Add(new BDMenuModel { MNU_ID = 5, MNU_MC = "密码", MNU_FID = 2, MNU_SX = 1 }));
			BDRoleMenuBLL rights = new BDRoleMenuBLL();
			// Role 1 gets menus 1, 2 and 3; role 2 gets 4 and 3.
			Assert.True(rights.Update(MenuTable(1, 2, 3), "1"));
			Assert.True(rights.Update(MenuTable(4, 3), "2"));
			// GetMenu(role, parent) lists the role's menus under the parent by MNU_SX: under menu
			// 1, role 1 gets 3 (SX 1) before 2 (SX 2). Menu 4 is top-level but not granted to role
			// 1.
			Assert.Equal(new[] { 3, 2 }, Ids(menus.GetMenu(1, 1), "MNU_ID"));
			Assert.Equal(new[] { 1 }, Ids(menus.GetMenu(1, 0), "MNU_ID"));
			Assert.Equal(new[] { 3 }, Ids(menus.GetMenu(2, 1), "MNU_ID"));
			// The path climbs MNU_FID from menu 5 to the top and joins the names with " > ". An
			// unknown ID gives "".
			Assert.Equal("系统管理 > 用户管理 > 密码", menus.GetTitlePath("5"));
			Assert.Equal("", menus.GetTitlePath("99"));
			Assert.Equal(2, menus.GetNum("MNU_FID = 1"));
			Assert.Equal(6, menus.GetNextID());
		}

		/// <summary>
		/// Builds the one-column MNU_ID table that BDRoleMenuBLL.Update takes as a role's full menu
		/// set.
		/// </summary>
		private static DataTable MenuTable(params int[] menuIds)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("MNU_ID", typeof(int));
			foreach (int id in menuIds)
			{
				dt.Rows.Add(id);
			}
			return dt;
		}

		[Fact]
		public void Role_rights_are_replaced_whole_and_kept_by_both_keys()
		{
			BDRoleMenuBLL rights = new BDRoleMenuBLL();
			Assert.True(rights.Update(MenuTable(1, 2), "1"));
			Assert.True(rights.Update(MenuTable(7), "2"));
			// Update replaces role 1's rights as a whole: its rows for menus 1 and 2 (JSD_ID 1, 2)
			// go, and the new ones take JSD_ID 4 and 5, so the next ID is 6.
			Assert.True(rights.Update(MenuTable(2, 3), "1"));
			Assert.Equal(new[] { 2, 3 }, Ids(rights.GetList("JSE_ID = 1 order by MNU_ID").Tables[0], "MNU_ID"));
			Assert.Equal(6, rights.GetNextID());
			// Exists and GetModel take (JSD_ID, MNU_ID). Row 1 no longer exists.
			Assert.True(rights.Exists(4, 2));
			Assert.False(rights.Exists(1, 1));
			BDRoleMenuModel model = rights.GetModel(4, 2);
			model.JSE_ID = 2;
			Assert.True(rights.Update(model));
			// Moving row 4 to role 2 joins the menu-7 row there.
			Assert.Equal(2, rights.GetRecordCount("JSE_ID = 2"));
			Assert.True(rights.Delete(4, 2));
			Assert.Null(rights.GetModel(4, 2));
			Assert.True(rights.Add(new BDRoleMenuModel { JSD_ID = 6, MNU_ID = 8, JSE_ID = 2 }));
			Assert.Equal(new[] { 8 }, Ids(rights.GetListByPage("JSE_ID = 2", "MNU_ID desc", 1, 1).Tables[0], "MNU_ID"));
			// The single-argument Delete here drops every right of role 2 (rows 3 and 6), leaving
			// only row 5.
			Assert.True(rights.Delete(2));
			Assert.False(rights.Delete(2));
			Assert.Equal(1, rights.GetRecordCount(""));
			rights.ExecuteSqlTran(new ArrayList { "insert into BD_ROLEMENU values (10, 1, 3)", "insert into BD_ROLEMENU values (11, 2, 3)" });
			Assert.Equal(2, rights.GetRecordCount("JSE_ID = 3"));
			// The second insert repeats JSD_ID 10, so the batch throws and its first insert is
			// rolled back too.
			Assert.ThrowsAny<System.Exception>(() => rights.ExecuteSqlTran(new ArrayList { "insert into BD_ROLEMENU values (12, 1, 4)", "insert into BD_ROLEMENU values (10, 1, 4)" }));
			Assert.Equal(0, rights.GetRecordCount("JSE_ID = 4"));
		}

		[Fact]
		public void Power_machines_are_kept_by_decimal_key()
		{
			BDPOVERMACHINEBLL bll = new BDPOVERMACHINEBLL();
			Assert.True(bll.Add(new BDPOVERMACHINEModel { DJID = 1, MC = "柴油机" }));
			Assert.True(bll.Add(new BDPOVERMACHINEModel { DJID = 2, MC = "电动机" }));
			Assert.True(bll.Update(new BDPOVERMACHINEModel { DJID = 2, MC = "燃气机" }));
			Assert.Equal("燃气机", bll.GetModelByCache(2).MC);
			// A missing key gives null, while a missing table throws.
			Assert.Null(bll.GetModelByCache(3));
			AssertLoadFailsWithoutTable("BD_POVERMACHINE", () => bll.GetModelByCache(4));
			Assert.Equal(new[] { "柴油机" }, bll.GetModelList("DJID < 2").Select(m => m.MC));
			Assert.Equal(2, bll.GetAllList().Tables[0].Rows.Count);
			Assert.Equal(2, bll.GetRecordCount(""));
			// With no order, DJID runs descending, so position 1 is 2.
			Assert.Equal(new[] { 2 }, Ids(bll.GetListByPage("", "", 1, 1).Tables[0], "DJID"));
			Assert.True(bll.Delete(1));
			Assert.True(bll.DeleteList("2"));
			Assert.False(bll.Exists(2));
			Assert.Null(bll.GetModel(2));
		}
	}
}
