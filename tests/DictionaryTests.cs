/*
 * Checks the dictionary-table business classes through one shared routine, plus the extra lookups
 * several of them offer: next and max IDs, existence by well name, distinct well names, constants
 * by type, and the template catalogue tree. Keeps is called with dynamic, so each class only needs
 * methods of matching names and a model factory.
 */
using BELVIDEX.RENVETRO.BLL;
using BELVIDEX.RENVETRO.DAL;
using BELVIDEX.RENVETRO.Model;
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace BELVIDEX.RENVETRO.Tests
{
	public class DictionaryTests : DbTest
	{
		/// <summary>
		/// 字典表共用的增删改查与分页; name 为名称字段 (MC 或 JH)
		/// </summary>
		private static void Keeps(dynamic bll, Func<int, string, dynamic> make, string name)
		{
			Assert.True(bll.Add(make(1, "甲")));
			Assert.True(bll.Add(make(2, "乙")));
			Assert.True(bll.Add(make(3, "丙")));
			Assert.True(bll.Update(make(2, "丁")));
			dynamic model = bll.GetModel(2);
			Assert.Equal("丁", name == "JH" ? model.JH : model.MC);
			Assert.Equal(3, bll.GetList("").Tables[0].Rows.Count);
			Assert.Equal(1, bll.GetRecordCount(name + " = '丙'"));
			// The numbers are first and last row positions in the default order, ID descending:
			// rows 3, 2, 1 hold 丙, 丁, 甲, so positions 2 to 3 give 丁 and 甲.
			DataTable page = bll.GetListByPage("", "", 2, 3).Tables[0];
			Assert.Equal(new[] { "丁", "甲" }, page.Rows.Cast<DataRow>().Select(r => (string)r[name]));
			Assert.True(bll.Delete(3));
			Assert.False(bll.Delete(3));
			Assert.Null(bll.GetModel(3));
		}

		[Fact]
		public void Dictionary_tables_keep_their_rows()
		{
			Keeps(new TB_CLLTFBLL(), (id, mc) => new TB_CLLTFInfo { ID = id, MC = mc }, "MC");
			Keeps(new TB_DDJBLL(), (id, mc) => new TB_DDJInfo { BIANHAO = id, MC = mc }, "MC");
			Keeps(new TB_DJSKCBBLL(), (id, jh) => new TB_DJSKCBInfo { ID = id, JH = jh }, "JH");
			Keeps(new TB_JSLXBLL(), (id, mc) => new TB_JSLXInfo { ID = id, MC = mc }, "MC");
			Keeps(new TB_QDJBLL(), (id, mc) => new TB_QDJInfo { ID = id, MC = mc }, "MC");
			Keeps(new TB_SGFSBLL(), (id, mc) => new TB_SGFSInfo { ID = id, MC = mc }, "MC");
			Keeps(new TB_SKJSBLL(), (id, mc) => new TB_SKJSInfo { ID = id, MC = mc }, "MC");
			// With row 3 deleted, the max BIANHAO left is 2.
			Assert.Equal(2, new TB_DDJBLL().getMaxID().Tables[0].Rows[0][0]);
			// GetID gives the named column's max + 1 in the named table: TB_JSLX keeps 1 and 2,
			// giving 3, and the empty YGCS gives 1.
			Assert.Equal(3, new TB_JSLXBLL().GetID("ID", "TB_JSLX"));
			Assert.Equal(1, new TB_JSLXBLL().GetID("ID", "YGCS"));
			Assert.True(new TB_JSLXBLL().Exists(1));
			TB_DJSKCBBLL wells = new TB_DJSKCBBLL();
			Assert.True(wells.Exists("丁"));
			Assert.False(wells.Exists("丙"));
			SkgysjbBLL books = new SkgysjbBLL();
			// H2 is added twice, yet getSKGYSJBJH lists each well name once, sorted.
			foreach (string jh in new[] { "H2", "H1", "H2" })
			{
				SkgysjbModel m = new SkgysjbModel { JH = jh };
				books.InitSKGYSJB(m);
				books.Add(m);
			}
			Assert.Equal(new[] { "H1", "H2" }, wells.getSKGYSJBJH().Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["JH"]));
		}

		[Fact]
		public void Constants_are_listed_by_type_or_all()
		{
			// Codes are inserted out of order to show QueryConstItems sorts them: JB "1" comes
			// before "2". With no type it lists all three rows, and an unknown type gives none.
			DbHelper.ExecuteSql("insert into TB_CST_INFO values ('JB', '2', '二级'), ('JB', '1', '一级'), ('ZT', '1', '启用')");
			TB_CST_INFO_BLL constants = new TB_CST_INFO_BLL();
			Assert.Equal(new[] { "一级", "二级" }, constants.QueryConstItems("JB").Rows.Cast<DataRow>().Select(r => (string)r["CST_MC"]));
			Assert.Equal(3, constants.QueryConstItems().Rows.Count);
			Assert.Equal(0, constants.QueryConstItems("XX").Rows.Count);
		}

		[Fact]
		public void Template_catalogue_is_a_tree_added_to_and_cut_by_branch()
		{
			TB_Template_Menu_BLL catalogue = new TB_Template_Menu_BLL();
			// Items 1 to 3 form a chain through _parentId, and TMP_SX 1, 3, 2 means that sort
			// order differs from ID order.
			Assert.True(catalogue.AddItem(new TB_Template_Menu_Model { TMP_MC = "模板", TMP_SX = 1, TYP_CODE = 20 }));
			Assert.True(catalogue.AddItem(new TB_Template_Menu_Model { TMP_MC = "钻井", _parentId = 1, TMP_SX = 3, TYP_CODE = 20 }));
			Assert.True(catalogue.AddItem(new TB_Template_Menu_Model { TMP_MC = "井身", _parentId = 2, TMP_SX = 2, TYP_CODE = 30, TMP_URL = "a.doc" }));
			Assert.True(catalogue.AddItem(new TB_Template_Menu_Model { TMP_MC = "其他", TMP_SX = 4 }));
			Assert.False(catalogue.AddItem(new TB_Template_Menu_Model { _parentId = 1 }));
			// Rows follow TMP_SX, so IDs come as 1, 3, 2, and item 4 is not listed.
			Assert.Equal(new[] { 1, 3, 2 }, catalogue.QueryTree(1).Rows.Cast<DataRow>().Select(r => (int)r["TMP_ID"]));
			var list = catalogue.QueryTreeList(1);
			Assert.Equal(new[] { "模板", "井身", "钻井" }, list.Select(m => m.TMP_MC));
			// The root has no state, the leaf "井身" is "open", and "钻井", which has a child, is
			// "closed".
			Assert.Equal(new string[] { null, "open", "closed" }, list.Select(m => m.state));
			Assert.Equal(new[] { 0, 2, 1 }, list.Select(m => m._parentId));
			Assert.Equal("a.doc", catalogue.QueryItem(3).TMP_URL);
			Assert.Null(catalogue.QueryItem(9));
			string errMsg = "";
			// Deleting item 2 also removes its child 3, while the unrelated item 4 stays.
			Assert.True(catalogue.DeleteItem(2, ref errMsg));
			Assert.Equal(new[] { 1 }, catalogue.QueryTree(1).Rows.Cast<DataRow>().Select(r => (int)r["TMP_ID"]));
			Assert.NotNull(catalogue.QueryItem(4));
		}
	}
}
