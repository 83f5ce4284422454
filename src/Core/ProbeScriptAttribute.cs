using System;

namespace Brironix.ERPAnalyser.Core
{
	/// <summary>
	/// Names a probe script, so that Utils.RunProbeScript finds it by that name.
	/// </summary>
	public class ProbeScriptAttribute : Attribute
	{
		public ProbeScriptAttribute(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}
}
