/*
 * Reads every Ice.Menu row, keeps those whose SystemFlag is false, and converts each one into a
 * MenuDataCustomMenu for the Menus probe. Each ParentPath comes from GetMenuPath, which follows
 * ParentMenuId links through the full, unfiltered row list, so system menus still appear as
 * ancestors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brironix.ERPAnalyser.Core;
using System.Data.Linq.Mapping;

namespace Brironix.ERPAnalyser.Probe.Scripts
{
	[ProbeScript("Menus")]
	public class MenusScript : ProbeScript<MenuData>
	{
		public override MenuData Run()
		{
			var menuRecords = Db.GetTable<Menu>().ToList();
			var customMenus = menuRecords.Where(x => !x.SystemFlag).ToList();

			return new MenuData
			{
				CustomMenu = customMenus.Select(menu => new MenuDataCustomMenu
				{
					Company = menu.Company,
					MenuID = menu.MenuID,
					MenuDesc = menu.MenuDesc,
					Program = menu.Program,
					Arguments = menu.Arguments,
					OptionType = menu.OptionType,
					OptionSubType = menu.OptionSubType,
					Sequence = menu.Sequence,
					ParentPath = GetMenuPath(menu.MenuID, menuRecords)
				}).ToArray()
			};
		}

		[Table(Name = "Ice.Menu")]
		public class Menu
		{
			[Column]
			public string Company { get; set; }

			[Column]
			public string MenuID { get; set; }

			[Column]
			public string MenuDesc { get; set; }

			[Column]
			public string Program { get; set; }

			[Column]
			public string Arguments { get; set; }

			[Column]
			public string OptionType { get; set; }

			[Column]
			public string OptionSubType { get; set; }

			[Column]
			public ushort Sequence { get; set; }

			[Column]
			public string ParentMenuId { get; set; }

			[Column]
			public bool SystemFlag { get; set; }
		}

		/// <summary>
		/// Walks toward MAINMENU and appends MenuID`MenuDesc for each row it finds, joined by ~,
		/// starting with the menu itself. For example, A (Alpha) under B (Beta) under MAINMENU
		/// gives A`Alpha~B`Beta. An unmatched ID or a blank parent ends the walk.
		/// </summary>
		private string GetMenuPath(string menuId, List<Menu> menuRecords, string menuPath = "")
		{
			if (string.Equals(menuId, "MAINMENU", StringComparison.OrdinalIgnoreCase))
			{
				return menuPath;
			}

			// This ID lookup is case-sensitive, unlike the MAINMENU check, and the first matching
			// row wins.
			var menuRecord = menuRecords.FirstOrDefault(x => x.MenuID == menuId);

			if (menuRecord != null)
			{
				if (!string.IsNullOrWhiteSpace(menuPath))
				{
					menuPath += "~";
				}

				menuPath = $"{menuPath}{menuRecord.MenuID}`{menuRecord.MenuDesc}";

				if (!string.IsNullOrWhiteSpace(menuRecord.ParentMenuId))
				{
					return GetMenuPath(menuRecord.ParentMenuId, menuRecords, menuPath);
				}
			}

			return menuPath;
		}
	}
}
