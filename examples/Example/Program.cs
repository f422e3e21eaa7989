/*
 * Walks one pass through the workflow against the database. It creates a department and a user in
 * it, checks login with the right and the wrong password, and builds a two-level menu whose
 * navigation path it prints. It then initializes, submits and stores a design book, lists the
 * department's pending books, passes the book's department review, logs the result and prints the
 * remaining and finished counts. Each key is fetched before its record is added, and each later
 * step uses the IDs and user code produced by the earlier ones.
 */
namespace BELVIDEX.RENVETRO.Example
{
	using BELVIDEX.RENVETRO.BLL;
	using BELVIDEX.RENVETRO.Model;
	using System;
	using System.Data;

	/// <summary>
	/// 示例: 建部门与用户, 登录, 菜单导航, 提交并审批设计书, 列出待办
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			BDDepartmentBLL departments = new BDDepartmentBLL();
			// The department ID is fetched first because it names the department and is also the
			// user's BUM_ID.
			int departmentId = departments.GetNextBUM_ID();
			departments.Add(new BDDepartmentModel { BUM_ID = departmentId, BUM_MC = "设计室" + departmentId });
			BDUserBLL users = new BDUserBLL();
			int userId = users.GetNextID();
			// The user ID is appended so that each run produces a distinct login code.
			string code = "designer" + userId;
			users.Add(new BDUserModel { USE_ID = userId, USE_CODE = code, USE_MC = "设计人", USE_PWD = "secret", BUM_ID = departmentId, USE_ZT = 1 });
			Console.WriteLine("部门 {0} 人数: {1}", departmentId, departments.GetRenShu(departmentId));
			Console.WriteLine("登录 {0}/secret: {1}; 错误密码: {2}", code, users.CheckUserAndPwd(code, "secret"), users.CheckUserAndPwd(code, "wrong"));

			BDMenuBLL menus = new BDMenuBLL();
			int menuId = menus.GetNextID();
			menus.Add(new BDMenuModel { MNU_ID = menuId, MNU_MC = "设计书", MNU_FID = 0 });
			// The child's MNU_FID points to the first menu, so the printed path runs from "设计书"
			// down to "审批".
			menus.Add(new BDMenuModel { MNU_ID = menuId + 1, MNU_MC = "审批", MNU_FID = menuId });
			Console.WriteLine("菜单导航: " + menus.GetTitlePath((menuId + 1).ToString()));

			SkgysjbBLL books = new SkgysjbBLL();
			SkgysjbModel book = new SkgysjbModel { JH = "示例井-" + userId, SJR = code, SJJS = 2500 };
			books.InitSKGYSJB(book);
			// SJZT is set to 1 after initialization, so the book is stored as submitted.
			book.SJZT = 1;
			books.Add(book);
			TB_Workflow_Log_BLL workflow = new TB_Workflow_Log_BLL();
			int count;
			// Page 1 holds 10 rows; count receives the total number of matching books, not the
			// page size.
			DataTable waiting = workflow.GetWait(code, false, 10, 1, out count);
			Console.WriteLine("部门待审: {0} 本, 第一本 {1}", count, waiting.Rows[0]["JH"]);
			// The single ID serves as a one-element ID list, and the user code is recorded as
			// reviewer.
			books.TGSH(book.ID.ToString(), code);
			// OBJ_ID holds the book ID as text.
			workflow.AddWorkflowLog(new TB_Workflow_Log_Model { OBJ_ID = book.ID.ToString(), USE_CODE = code, LOG_JG = "通过" });
			// Only count is used from this call; the returned table is discarded.
			workflow.GetWait(code, true, 10, 1, out count);
			Console.WriteLine("部门审核通过后, 最后审核待办: {0} 本; {1} 已办: {2} 本", count, code, workflow.GetDone(code, 1, 10, out count).Rows.Count);
		}
	}
}
