using System;
using System.Data;
using System.Data.Linq;
using System.Linq;

namespace Brironix.ERPAnalyser.Core
{
	public static class Utils
	{
		/// <summary>
		/// The connection to the ERP database, set by the start.
		/// </summary>
		public static IDbConnection Connection { get; set; }

		/// <summary>
		/// Runs the probe script named <paramref name="name"/> on the ERP connection and returns its output.
		/// </summary>
		public static T RunProbeScript<T>(string name)
		{
			var scriptType = typeof(Utils).Assembly.GetTypes().First(t =>
				((ProbeScriptAttribute)Attribute.GetCustomAttribute(t, typeof(ProbeScriptAttribute)))?.Name == name);
			var script = (ProbeScript<T>)Activator.CreateInstance(scriptType);
			script.Db = new DataContext(Connection);
			return script.Run();
		}
	}
}
