namespace Brironix.ERPAnalyser.Schema
{
	/// <summary>
	/// A custom menu in the report, with its location path up to MAINMENU.
	/// </summary>
	public class Menu
	{
		public string MenuID { get; set; }

		public string MenuDesc { get; set; }

		public string Arguments { get; set; }

		public string Location { get; set; }

		public string Program { get; set; }

		public ushort Sequence { get; set; }
	}
}
