using System.Collections.Generic;

namespace Brironix.ERPAnalyser.Schema
{
	/// <summary>
	/// The analyser's report, filled by the probes and written out as XML.
	/// </summary>
	public class ReportAnalysis
	{
		public CustomAnalysis Custom { get; set; } = new CustomAnalysis();
	}

	/// <summary>
	/// What the installation adds to the ERP as shipped.
	/// </summary>
	public class CustomAnalysis
	{
		public List<Menu> Menus { get; set; } = new List<Menu>();
	}
}
