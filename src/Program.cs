using System;
using System.Configuration;
using System.Data.Common;
using System.Xml.Serialization;
using Brironix.ERPAnalyser.Core;
using Brironix.ERPAnalyser.Probe;
using Brironix.ERPAnalyser.Schema;

namespace Brironix.ERPAnalyser
{
	/// <summary>
	/// Connects to the ERP database that App.config names, runs the probes and writes the report to standard output.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var erp = ConfigurationManager.ConnectionStrings["ERP"];
			var connection = DbProviderFactories.GetFactory(erp.ProviderName).CreateConnection();
			connection.ConnectionString = erp.ConnectionString;
			Utils.Connection = connection;

			var report = new ReportAnalysis();
			new MenuProbe().Run(report);
			new XmlSerializer(typeof(ReportAnalysis)).Serialize(Console.Out, report);
		}
	}
}
