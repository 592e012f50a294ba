/*
 * Exercises the supplier-delivery data access class and the config helpers against a database that
 * the constructor creates once per process from the install SQL scripts. Each test hands its calls
 * to Run. Run writes a temporary config file holding connStr, executes the calls inside a fresh
 * AppDomain that reads that file, and fails the test with any exception text the Calls wrapper
 * stored there. All tests share one database, so each uses its own Supplier_id values (101 to 105)
 * to keep its rows apart from the others.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Shop.Model;
using Shop.SQLDataAccess;
using Xunit;

namespace Shop.Tests
{
    // Shop.SQLDataAccess (supplier-delivery records) and Shop.AlroRen (config values), the parts with
    // no page, through their public calls on a database installed from the install scripts. Both read
    // connStr from the configuration file, so each test runs its calls in an AppDomain whose .config
    // holds connStr (as web.config does for the site): in this process Mono's System.Web configuration
    // takes over ConfigurationManager as soon as any test touches System.Web, and the port is the
    // fixture's.
    [Collection("SqlServer")]
    public class NoPagePartsTests
    {
        /// <summary>
        /// Name of the database created on the fixture's server, also used as the friendly name of
        /// every AppDomain that Run creates.
        /// </summary>
        private const string Db = "NoPageParts";
        /// <summary>
        /// Static and checked under the type lock, because xunit constructs the class anew for
        /// every test but the database must be created and scripted only once per process.
        /// </summary>
        private static bool installed;
        private readonly string connStr;

        public NoPagePartsTests(SqlServerFixture server)
        {
            connStr = server.ConnectionString(Db);
            lock (typeof(NoPagePartsTests))
            {
                if (installed) return;
                // The create database runs over a connection to master, since the target database
                // does not exist yet.
                using (SqlConnection conn = new SqlConnection(server.ConnectionString("master")))
                {
                    conn.Open();
                    new SqlCommand("create database " + Db, conn).ExecuteNonQuery();
                }
                // As install/step4.aspx.cs runs them: each file split on " go ".
                DirectoryInfo root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(root.FullName, "Shop.sln"))) root = root.Parent;
                // The scripts are read from the source tree, which is found by walking up from the
                // test binaries to the folder holding Shop.sln.
                string dir = Path.Combine(root.FullName, "Shop.UI", "src", "install", "sql", "mssql");
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    // Tables are scripted before views, and each piece between " go " separators
                    // runs as its own command, in file order.
                    foreach (string file in new[] { "table.txt", "view.txt" })
                        foreach (string sql in Regex.Split(File.ReadAllText(Path.Combine(dir, file), Encoding.UTF8), " go ", RegexOptions.Multiline))
                            new SqlCommand(sql, conn).ExecuteNonQuery();
                }
                installed = true;
            }
        }

        private void Run(CrossAppDomainDelegate calls)
        {
            // A Guid in the file name keeps concurrent runs from writing the same config file.
            string config = Path.Combine(Path.GetTempPath(), "NoPageParts-" + Guid.NewGuid().ToString("N") + ".config");
            // The connection string is XML-escaped because it sits inside an attribute value.
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><connectionStrings><add name=\"connStr\" connectionString=\""
                + SecurityElement.Escape(connStr) + "\" providerName=\"System.Data.SqlClient\" /></connectionStrings></configuration>");
            // ApplicationBase is the current base directory, so the new domain loads the same test
            // and shop assemblies.
            AppDomain domain = AppDomain.CreateDomain(Db, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // After the callback returns, an exception from the calls is found as text under
                // the "error" slot, set inside the domain by Calls.Run.
                domain.DoCallBack(new Calls(calls).Run);
                string error = (string)domain.GetData("error");
                // A null error means every call finished; otherwise the assertion fails with the
                // full exception text as its message.
                Assert.True(error == null, error);
            }
            finally
            {
                // This is in finally, so the domain is unloaded and the temporary file deleted
                // even when the assertion fails.
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        // Runs in the AppDomain Run makes; a failure comes back as text (xunit's exceptions don't cross).
        [Serializable]
        private class Calls
        {
            private readonly CrossAppDomainDelegate calls;
            public Calls(CrossAppDomainDelegate calls) { this.calls = calls; }
            public void Run()
            {
                // Catches every exception and stores its text rather than letting it propagate out
                // of the domain.
                try { calls(); }
                catch (Exception e) { AppDomain.CurrentDomain.SetData("error", e.ToString()); }
            }
        }

        /// <summary>
        /// Inserts a row with an empty Remark and returns Add's result, which the tests use as the
        /// new row's id.
        /// </summary>
        private static int Add(int supplier, int sort, string name)
        {
            return D_Norritec_Supplier_Delivery.Instance.Add(new Norritec_Supplier_Delivery { Name = name, Remark = "", Sort = sort, Supplier_id = supplier });
        }

        [Fact]
        public void AddsGetsUpdatesAndDeletesARecord()
        {
            Run(() =>
            {
                var dal = D_Norritec_Supplier_Delivery.Instance;
                // Add returns the new id (it returned the rows affected, 1, until read as a scalar).
                int other = Add(101, 1, "other");
                int id = dal.Add(new Norritec_Supplier_Delivery { Name = "\u987a\u4e30", Remark = "r", Sort = 2, Supplier_id = 101 });

                Norritec_Supplier_Delivery m = dal.GetModel(id);
                // Comparing two arrays checks all five fields in one assertion.
                Assert.Equal(new object[] { id, "\u987a\u4e30", "r", 2, 101 }, new object[] { m.id, m.Name, m.Remark, m.Sort, m.Supplier_id });
                m.Name = "EMS";
                m.Sort = 5;
                dal.Update(m);
                Assert.Equal("EMS", dal.GetModel(id).Name);
                Assert.Equal(5, dal.GetModel(id).Sort);
                dal.Delete(id);
                // After Delete, GetModel yields null for the missing id, while the other row of
                // the same supplier survives.
                Assert.Null(dal.GetModel(id));
                Assert.Equal("other", dal.GetModel(other).Name);
            });
        }

        [Fact]
        public void ListsTheRecordsOfAWhereInOrder()
        {
            Run(() =>
            {
                Add(102, 3, "c");
                Add(102, 1, "a");
                Add(102, 2, "b");
                Add(103, 0, "x");

                var dal = D_Norritec_Supplier_Delivery.Instance;
                // Both where forms, the plain one and the lbsql{...} one, must select exactly the
                // three rows of supplier 102; supplier 103's row is there to show the filter
                // applies.
                Assert.Equal("abc", string.Concat(dal.GetList("Supplier_id=102", "Sort").Select(x => x.Name)));
                Assert.Equal("cba", string.Concat(dal.GetList("Supplier_id=lbsql{102}", "Sort desc").Select(x => x.Name)));
            });
        }

        [Fact]
        public void GivesPageTwoOfAList()
        {
            Run(() =>
            {
                for (int i = 1; i <= 5; i++) Add(104, i, "n" + i);

                // With Sort values 1 to 5 and 2 passed for both page arguments, the expected page
                // holds the third and fourth rows, n3 and n4.
                var page = D_Norritec_Supplier_Delivery.Instance.GetList("Supplier_id=104", "Sort", 2, 2);
                Assert.Equal("n3n4", string.Concat(page.Select(x => x.Name)));
            });
        }

        // GetMaxID with an SQLPara counted the rows (count(1)) instead of taking max(id).
        [Fact]
        public void MaxIdOfAWhereWithValuesIsTheLargestId()
        {
            Run(() =>
            {
                int first = Add(105, 1, "a");
                int last = Add(105, 2, "b");
                // After the delete a single row of supplier 105 remains, so max(id) equals last
                // while a row count would be 1.
                D_Norritec_Supplier_Delivery.Instance.Delete(first);

                Assert.Equal(last, D_Norritec_Supplier_Delivery.Instance.GetMaxID("Supplier_id=lbsql{105}"));
            });
        }

        [Fact]
        public void GetsAndSetsAConfigValue()
        {
            Run(() =>
            {
                // The row must exist before SetConfig, which is expected to return 1 for it.
                Shop.AlroRen.Tools.ExecuteSql("insert into [Norritec_Config]([Name],[Value]) values('NoPageParts','')");

                Assert.Equal(1, Shop.AlroRen.Tools.SetConfig("NoPageParts", "\u503c1"));
                Assert.Equal("\u503c1", Shop.AlroRen.Tools.GetConfig("NoPageParts"));
                // An unknown name yields an empty string, not null.
                Assert.Equal("", Shop.AlroRen.Tools.GetConfig("NoSuchName"));
            });
        }
    }
}
