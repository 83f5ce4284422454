/*
 * Tests MenuProbe against the MySQL database named by the ERP connection string. Each test empties
 * the Menu table, inserts rows, runs the probe into a new ReportAnalysis and checks Custom.Menus.
 */
using System.Configuration;
using System.Linq;
using Brironix.ERPAnalyser.Core;
using Brironix.ERPAnalyser.Probe;
using Brironix.ERPAnalyser.Schema;
using MySqlConnector;
using Xunit;

namespace Brironix.ERPAnalyser.Tests
{
	public class MenuProbeTests
	{
		private readonly MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["ERP"].ConnectionString);

		public MenuProbeTests()
		{
			connection.Open();
			// xUnit builds a new instance for each test, so every test starts from an empty Menu
			// table.
			new MySqlCommand("DELETE FROM Menu", connection).ExecuteNonQuery();
			Utils.Connection = connection;
		}

		private void Insert(string menuId, string parentMenuId, bool systemFlag)
		{
			// Program reuses the ID, and MenuDesc is the ID in lower case, so expected locations
			// can be written from the IDs alone.
			var command = new MySqlCommand("INSERT INTO Menu (MenuID, MenuDesc, Program, Sequence, ParentMenuId, SystemFlag) VALUES (@id, @desc, @id, @sequence, @parent, @system)", connection);
			command.Parameters.AddWithValue("@id", menuId);
			command.Parameters.AddWithValue("@desc", menuId.ToLower());
			command.Parameters.AddWithValue("@sequence", 7);
			command.Parameters.AddWithValue("@parent", parentMenuId);
			command.Parameters.AddWithValue("@system", systemFlag);
			command.ExecuteNonQuery();
		}

		[Fact]
		public void ReportsCustomMenusWithTheirLocation()
		{
			Insert("SYS1", "MAINMENU", true);
			Insert("CUST1", "SYS1", false);
			Insert("CUST2", "MAINMENU", false);
			Insert("CUST3", "NOSUCH", false);
			var report = new ReportAnalysis();

			new MenuProbe().Run(report);

			var menus = report.Custom.Menus.OrderBy(m => m.MenuID).ToList();
			// Only rows with SystemFlag false are expected. Each location joins ID`desc pairs with
			// ~, from the menu up through its parents. It stops before MAINMENU, or at a parent
			// that is not in the table, as with NOSUCH.
			Assert.Equal(new[] { "CUST1`cust1~SYS1`sys1", "CUST2`cust2", "CUST3`cust3" }, menus.Select(m => m.Location));
			Assert.Equal("CUST1", menus[0].Program);
			Assert.Equal(7, menus[0].Sequence);
		}

		[Fact]
		public void EmptyTableAddsNothing()
		{
			var report = new ReportAnalysis();

			new MenuProbe().Run(report);

			Assert.Empty(report.Custom.Menus);
		}
	}
}
