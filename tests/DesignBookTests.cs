/*
 * Exercises the design-book business layer against an emptied database: creating, paging,
 * approving, searching and deleting books, together with their YGCS structure rows and workflow
 * log entries. Books are made through Book, which takes its ID from InitSKGYSJB. On an empty table
 * that numbering starts at 1 and runs in insertion order, and every asserted ID list relies on it.
 */
using BELVIDEX.RENVETRO.BLL;
using BELVIDEX.RENVETRO.Model;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Xunit;

namespace BELVIDEX.RENVETRO.Tests
{
	public class DesignBookTests : DbTest
	{
		private readonly SkgysjbBLL books = new SkgysjbBLL();

		private static int[] Ids(DataTable dt)
		{
			return dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToArray();
		}

		private int Book(string jh, string sjr, string wtr, int sjzt, int shzt, DateTime? csrq = null)
		{
			SkgysjbModel m = new SkgysjbModel { JH = jh, SJR = sjr, WTR = wtr, CSRQ = csrq };
			books.InitSKGYSJB(m);
			m.SJZT = sjzt;
			m.SHZT = shzt;
			books.SetValue(m);
			Assert.True(books.Add(m));
			return (int)m.ID;
		}

		[Fact]
		public void Design_books_are_kept_and_deleted_with_their_structure_and_logs()
		{
			// SHZT 2 and SKOK 1 are given on purpose: InitSKGYSJB must both assign ID 1 and zero
			// these flags.
			SkgysjbModel m = new SkgysjbModel { JH = "H1", SJR = "a1", SHZT = 2, SKOK = 1 };
			books.InitSKGYSJB(m);
			Assert.Equal(1, m.ID);
			Assert.Equal(0, m.SHZT + m.SKOK);
			books.SetValue(m);
			Assert.True(books.Add(m));
			Assert.Equal(1, books.GetRecordCount("SJJS is null"));
			SkgysjbModel deep = new SkgysjbModel { JH = "H2", SJR = "a1", SJJS = 3000 };
			books.InitSKGYSJB(deep);
			books.SetValue(deep);
			Assert.True(books.Add(deep));
			Assert.Equal(3000, books.GetModel(2).SJJS);
			// GetNextID() gives max ID + 1 = 3. Given a column name, it uses that column instead:
			// both books have SJZT 0, so it gives 1.
			Assert.Equal(3, books.GetNextID());
			Assert.Equal(1, books.GetNextID("SJZT"));
			// SetNotNull maps an empty string to null and a numeric zero to that type's MinValue,
			// and passes other values through.
			Assert.Null(books.SetNotNull(""));
			Assert.Equal("x", books.SetNotNull("x"));
			Assert.Equal(int.MinValue, books.SetNotNull(0));
			Assert.Equal(5, books.SetNotNull(5));
			Assert.Equal(double.MinValue, books.SetNotNull(0.0));
			m.JH = "H1-1";
			Assert.True(books.Update(m));
			Assert.Equal("H1-1", books.GetModel(1).JH);
			// The three-argument overload takes page index then page size, ordered by ID
			// descending: page 1 of size 1 is book 2, page 2 is book 1. The overload with an order
			// string sorts by ID ascending.
			Assert.Equal(new[] { 2 }, Ids(books.GetListByPage("", 1, 1).Tables[0]));
			Assert.Equal(new[] { 1 }, Ids(books.GetListByPage("", 2, 1).Tables[0]));
			Assert.Equal(new[] { 1, 2 }, Ids(books.GetListByPage("SJR = 'a1'", "ID", 1, 5).Tables[0]));
			// Raw YGCS rows are (ID, SKGYSJB_ID, KC, JS), so one structure row goes to each book.
			books.ExecuteSqlTran(new ArrayList { "insert into YGCS values (1, 1, 1, 500)", "insert into YGCS values (2, 2, 1, 800)" });
			Assert.True(new TB_Workflow_Log_BLL().AddWorkflowLog(new TB_Workflow_Log_Model { OBJ_ID = "1", USE_CODE = "b1" }));
			// DeleteListAll removes book 1 together with its structure rows and log entries, while
			// book 2's structure stays. An unknown ID gives false.
			Assert.True(books.DeleteListAll("1"));
			Assert.False(books.Exists(1));
			Assert.Equal(0, new YGCSBLL().QueryBySkgysjbId(1).Rows.Count);
			Assert.Equal(0, new TB_Workflow_Log_BLL().GetWorkFowLog("1").Rows.Count);
			Assert.Equal(1, new YGCSBLL().QueryBySkgysjbId(2).Rows.Count);
			Assert.False(books.DeleteListAll("9"));
			Assert.True(books.Delete(2));
			Assert.False(books.DeleteList("2"));
			Assert.Null(books.GetModel(2));
		}

		[Fact]
		public void Design_books_are_approved_step_by_step()
		{
			Book("H1", "a1", "b1", 1, 0);
			Book("H2", "a1", "b1", 1, 0);
			Book("H3", "a2", "b1", 1, 0);
			// TGSH takes a comma list of IDs and records the approver in SHR, leaving book 3
			// untouched. It gives false when no row matches.
			Assert.True(books.TGSH("1,2", "boss"));
			Assert.False(books.TGSH("9", "boss"));
			Assert.Equal("boss", books.GetModel(2).SHR);
			Assert.Equal(0, books.GetModel(3).SHZT);
			// SH writes the given SHZT. A rejection (0) also stores the reason in SHWTGYY, and an
			// unknown ID gives false.
			Assert.True(books.SH(3, 2, null, "chief"));
			Assert.Equal(2, books.GetModel(3).SHZT);
			Assert.True(books.SH(3, 0, "井深不符", "chief"));
			Assert.Equal("井深不符", books.GetModel(3).SHWTGYY);
			Assert.False(books.SH(99, 1, null, "chief"));
			// UpdateSHZT runs whatever SQL it is given and returns the affected row count.
			Assert.Equal(1, books.UpdateSHZT("update SKGYSJB set SHZT = 0 where ID = 1"));
			Assert.Equal(1, books.UpdateSJZT("1"));
			Assert.Equal(0, books.GetModel(1).SJZT);
			// UpdateSKOK and UpdateZYOK each set their flag to 1, hence the sum of 2 below, and
			// UpdateCSRQ stamps CSRQ with the current time. An unknown ID affects 0 rows.
			Assert.Equal(1, books.UpdateSKOK("2"));
			Assert.Equal(1, books.UpdateZYOK("2"));
			Assert.Equal(0, books.UpdateZYOK("9"));
			Assert.Equal(1, books.UpdateCSRQ("2"));
			SkgysjbModel approved = books.GetModel(2);
			Assert.Equal(2, approved.SKOK + approved.ZYOK);
			Assert.True(approved.CSRQ > DateTime.Now.AddMinutes(-5));
			Assert.Equal(1, books.GetResultNum("select count(*) from SKGYSJB where SHZT = 1"));
			Assert.Equal(new[] { 2 }, Ids(books.GetData("select ID from SKGYSJB where SKOK = 1")));
		}

		[Fact]
		public void Design_books_are_found_by_designer_entrusted_person_well_and_date()
		{
			Book("A-1", "a1", "b1", 1, 0, new DateTime(2026, 1, 10, 15, 0, 0));
			Book("A-2", "a1", "b1", 0, 0, new DateTime(2026, 1, 20));
			Book("B-1", "a22", "b1", 1, 0, new DateTime(2026, 2, 1));
			Book("A-3", "a1", "b2", 1, 0);
			int count;
			// Designer a1 owns books 1, 2 and 4, SJZT not filtered. These calls take page size
			// then page index: size 2, page 1 gives 4 and 2, and page 2 gives 1. The second
			// argument narrows by well name, so "-2" leaves book 2 alone.
			Assert.Equal(new[] { 4, 2 }, Ids(books.getSKGYSJBData("a1", "", 2, 1, out count)));
			Assert.Equal(3, count);
			Assert.Equal(new[] { 1 }, Ids(books.getSKGYSJBData("a1", "", 2, 2, out count)));
			Assert.Equal(new[] { 2 }, Ids(books.getSKGYSJBData("a1", "-2", 5, 1, out count)));
			Assert.Equal(1, count);
			// Books entrusted to b1 with SJZT 1: book 2 drops out for SJZT 0, and book 4 for its
			// other WTR.
			Assert.Equal(new[] { 3, 1 }, Ids(books.QuerySchemeDesignWell("b1", 5, 1, out count)));
			Assert.Equal(new[] { 3 }, Ids(books.QuerySchemeDesignWellByWellCode("b1", "B", 5, 1, out count)));
			// Only WTR changes: book 4 then joins b1's list as its newest entry, making the count
			// 3.
			Assert.True(books.UpdateSchemeDesignWell(new SkgysjbModel { ID = 4, WTR = "b1" }));
			Assert.Equal(new[] { 4 }, Ids(books.QuerySchemeDesignWell("b1", 1, 1, out count)));
			Assert.Equal(3, count);
			// Start and end on the same day still find book 1, whose CSRQ lies in that day's
			// afternoon, so the end day counts whole.
			Assert.Equal(new[] { 1 }, Ids(books.QueryWellSchemeDesignByUser("A", "a1", "2026-01-10", "2026-01-10", 5, 1, out count)));
			// Book 4, with a null CSRQ, falls outside any date bound.
			Assert.Equal(new[] { 3, 2 }, Ids(books.QueryWellSchemeDesignByUser("", "", "2026-01-15", "", 5, 1, out count)));
			// Null filters act like empty ones, and the designer filter matches partially: "a2"
			// finds "a22".
			Assert.Equal(new[] { 3 }, Ids(books.QueryWellSchemeDesignByUser(null, "a2", null, null, 5, 1, out count)));
			Assert.Equal(new[] { 4, 3, 2, 1 }, Ids(books.QueryWellSchemeDesignByUser("", "", "", "", 5, 1, out count)));
		}

		[Fact]
		public void Well_structure_is_listed_by_casing_run_and_updated_by_id()
		{
			int id = Book("H1", "a1", "b1", 0, 0);
			// Row 2 has KC 1 and row 1 has KC 2, so ordering by KC lists 2 first.
			books.ExecuteSqlTran(new ArrayList { "insert into YGCS values (1, 1, 2, 1500)", "insert into YGCS values (2, 1, 1, 300)" });
			YGCSBLL structure = new YGCSBLL();
			DataTable rows = structure.QueryBySkgysjbId(id);
			Assert.Equal(new[] { 2, 1 }, Ids(rows));
			Assert.True(structure.UpdateById(new YGCSModel { ID = 2, SKGYSJB_ID = id, KC = 1, JS = 350 }));
			// JS comes back as a decimal, hence 350m.
			Assert.Equal(350m, structure.QueryBySkgysjbId(id).Rows[0]["JS"]);
			// An ID with no row gives false.
			Assert.False(structure.UpdateById(new YGCSModel { ID = 9, SKGYSJB_ID = id, KC = 3, JS = 1 }));
		}

		[Fact]
		public void Workflow_lists_what_waits_in_the_department_and_what_was_done()
		{
			// Users a1 and a2 share department 1, while b1 is in department 2. Books 1 and 5 wait
			// in department 1, book 3 is not yet submitted, and book 4 is past the department
			// step.
			new BDUserBLL().Add(new BDUserModel { USE_ID = 1, USE_CODE = "a1", BUM_ID = 1 });
			new BDUserBLL().Add(new BDUserModel { USE_ID = 2, USE_CODE = "a2", BUM_ID = 1 });
			new BDUserBLL().Add(new BDUserModel { USE_ID = 3, USE_CODE = "b1", BUM_ID = 2 });
			Book("H1", "a1", "", 1, 0);
			Book("H2", "b1", "", 1, 0);
			Book("H3", "a1", "", 0, 0);
			Book("H4", "a2", "", 1, 1);
			Book("H5", "a2", "", 1, 0);
			TB_Workflow_Log_BLL workflow = new TB_Workflow_Log_BLL();
			int count;
			// GetWait takes page size before page index: size 1, page 2 of the department list (5,
			// 1) is book 1, with a count of 2. With true it lists the final-review queue instead.
			Assert.Equal(new[] { 1 }, Ids(workflow.GetWait("a2", false, 1, 2, out count)));
			Assert.Equal(2, count);
			Assert.Equal(new[] { 2 }, Ids(workflow.GetWait("b1", false, 5, 1, out count)));
			Assert.Equal(new[] { 4 }, Ids(workflow.GetWait("a2", true, 5, 1, out count)));
			Assert.True(workflow.AddWorkflowLog(new TB_Workflow_Log_Model { OBJ_ID = "1", USE_CODE = "a2", LOG_JG = "通过", LOG_YJ = "同意" }));
			Assert.True(workflow.AddWorkflowLog(new TB_Workflow_Log_Model { OBJ_ID = "4", USE_CODE = "a2", LOG_JG = "不通过" }));
			Assert.True(workflow.AddWorkflowLog(new TB_Workflow_Log_Model { OBJ_ID = "1", USE_CODE = "chief", LOG_JG = "通过" }));
			// A log entry without OBJ_ID is refused.
			Assert.False(workflow.AddWorkflowLog(new TB_Workflow_Log_Model { USE_CODE = "a2" }));
			DataTable done = workflow.GetDone("a2", 1, 5, out count);
			// a2's handled books come newest entry first, book 4 before book 1; chief's entry on
			// book 1 is not counted.
			Assert.Equal(new[] { 4, 1 }, Ids(done));
			Assert.Equal("不通过", done.Rows[0]["LOG_JG"]);
			Assert.Equal(new[] { 1 }, Ids(workflow.GetDone("a2", 2, 1, out count)));
			Assert.Equal(2, count);
			// A book's log runs oldest first.
			Assert.Equal(new[] { "a2", "chief" }, workflow.GetWorkFowLog("1").Rows.Cast<DataRow>().Select(r => (string)r["USE_CODE"]));
			Assert.True(workflow.DeleteWorkflowLog(new TB_Workflow_Log_Model { OBJ_ID = "1", USE_CODE = "a2" }));
			Assert.Equal(new[] { "chief" }, workflow.GetWorkFowLog("1").Rows.Cast<DataRow>().Select(r => (string)r["USE_CODE"]));
		}
	}
}
