using System;
using System.Collections.Generic;

namespace LogViewLib
{
	/// <summary>
	/// A named path through the site, made of checkpoints in order.
	/// </summary>
	public class PathDefinition
	{
		public string Name;
		public List<FlagDefinition> Checkpoints = new List<FlagDefinition>();
	}
}
