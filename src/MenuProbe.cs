/*
 * Turns the result of the "Menus" probe script into report menus: each MenuDataCustomMenu entry is
 * copied into a report Menu, and the list is appended to the analysis's custom menus. The XML
 * serialization attributes map each ttCustomMenu element to one CustomMenu array entry.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Brironix.ERPAnalyser.Core;
using Brironix.ERPAnalyser.Schema;

namespace Brironix.ERPAnalyser.Probe
{
	[XmlType(AnonymousType = true)]
	[XmlRoot(Namespace = "", IsNullable = false)]
	public class MenuData
	{
		[XmlElement("ttCustomMenu")]
		public MenuDataCustomMenu[] CustomMenu { get; set; }
	}

	[XmlType(AnonymousType = true)]
	public class MenuDataCustomMenu
	{
		public object Company { get; set; }

		public string MenuID { get; set; }

		public string MenuDesc { get; set; }

		public string Program { get; set; }

		public string Arguments { get; set; }

		public string OptionType { get; set; }

		public string OptionSubType { get; set; }

		public ushort Sequence { get; set; }
		
		public string ParentPath { get; set; }
		
	}

	public class MenuProbe: ProbeBase
	{
		public override string ProbeName { get { return "Menus"; } }

		protected override void RunInternal(ReportAnalysis reportAnalysis)
		{
			var menus = Utils.RunProbeScript<MenuData>("Menus");

			var reportMenus = new List<Menu>();

			// A null result or missing array still reaches AddRange with an empty list, so the
			// probe adds nothing instead of failing.
			if (menus?.CustomMenu != null)
			{
				foreach (var m in menus.CustomMenu)
				{
					// ParentPath becomes Location, while Company, OptionType and OptionSubType are
					// not copied to the report.
					var menu = new Menu
					{
						MenuID = m.MenuID,
						MenuDesc = m.MenuDesc,
						Arguments = m.Arguments,
						Location = m.ParentPath,
						Program = m.Program,
						Sequence = m.Sequence
					};

					reportMenus.Add(menu);
				}
			}
			
			reportAnalysis.Custom.Menus.AddRange(reportMenus);			
		}
	}
}
