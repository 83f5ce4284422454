using Brironix.ERPAnalyser.Schema;

namespace Brironix.ERPAnalyser.Core
{
	/// <summary>
	/// A probe: one part of the ERP installation that the analyser examines and adds to the report.
	/// </summary>
	public abstract class ProbeBase
	{
		public abstract string ProbeName { get; }

		protected abstract void RunInternal(ReportAnalysis reportAnalysis);

		public void Run(ReportAnalysis reportAnalysis)
		{
			RunInternal(reportAnalysis);
		}
	}
}
