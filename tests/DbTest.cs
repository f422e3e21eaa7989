/*
 * Base class for database tests: schema.sql runs once per process, and each test instance
 * truncates every public table, so tests start empty and must run one at a time.
 */
using BELVIDEX.RENVETRO.DAL;
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BELVIDEX.RENVETRO.Tests
{
	/// <summary>
	/// 载入表结构 (一次), 每个测试前清空全部表
	/// </summary>
	public abstract class DbTest
	{
		static DbTest()
		{
			DbHelper.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
		}

		protected DbTest()
		{
			DbHelper.ExecuteSql("do $$ begin execute (select 'truncate ' || string_agg(tablename, ', ') from pg_tables where schemaname = 'public'); end $$");
		}
	}
}
