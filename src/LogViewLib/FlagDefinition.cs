using System;

namespace LogViewLib
{
	/// <summary>
	/// A flag, an ID or a checkpoint: requests for Page whose query parameter Parameter is
	/// present (and, where a value is shown, equals ParameterValue).
	/// </summary>
	public class FlagDefinition
	{
		public string Name;
		public string Description;
		public string Page;
		public string Parameter;
		public string ParameterValue;
	}
}
