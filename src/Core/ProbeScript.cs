using System.Data.Linq;

namespace Brironix.ERPAnalyser.Core
{
	/// <summary>
	/// A probe script: reads the ERP database through Db and returns its output.
	/// </summary>
	public abstract class ProbeScript<T>
	{
		public DataContext Db { get; set; }

		public abstract T Run();
	}
}
