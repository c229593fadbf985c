/*
 * Holds one site's settings as public fields, so XmlSerializer can write and read every one of
 * them. The definition lists start as empty objects, so code can add to them without null checks.
 * Array fields stay null until SetDefaultValues or the caller fills them.
 */
using System;
using System.Collections.Generic;

namespace LogViewLib
{
	/// <summary>
	/// The analyser settings of one web site, kept as an XML (.lvs) file by XmlSerializer.
	/// </summary>
	public class AnalyzerSettings
	{
		public string Name;
		public string Path;
		public LogFileFormat Format;
		public string Host;
		/// <summary>
		/// Holds a TimeZoneInfo.Id, not the display name shown to the user.
		/// </summary>
		public string TimeZoneId;
		public int SessionTimeout;
		public string SessionCookie;
		public string SessionField;
		public string IPField;
		public string DatabaseFile;
		public bool ScriptNoExtension;
		public bool CookielessSessions;
		public bool SavePositions;
		public bool LinkByReferer;
		public bool ConvertToLocalTime;
		public bool DisplayReferer;
		public bool DelayedCookies;
		/// <summary>
		/// The ending, exception and include arrays may be null, for example in a file saved with
		/// them null. Readers must handle that as well as empty.
		/// </summary>
		public string[] ScriptEndings;
		public string[] AsyncEndings;
		public string[] ScriptExceptions;
		public string[] AsyncExceptions;
		public string[] ScriptIncludes;
		public string[] AsyncIncludes;
		/// <summary>
		/// Initialized here so a file without these elements still deserializes to empty lists.
		/// </summary>
		public List<FlagDefinition> FlagDefinitions = new List<FlagDefinition>();
		public List<FlagDefinition> IDDefinitions = new List<FlagDefinition>();
		public List<PathDefinition> PathDefinitions = new List<PathDefinition>();

		/// <summary>
		/// The settings of a new site.
		/// </summary>
		public void SetDefaultValues()
		{
			this.Format = LogFileFormat.IISW3CExtended;
			// Takes the machine's zone at the time of the call.
			this.TimeZoneId = TimeZoneInfo.Local.Id;
			this.SessionTimeout = 30;
			this.ScriptEndings = new string[] {".asp", ".aspx", ".htm", ".html", ".cfm"};
			// A separate array from ScriptEndings with the same content, so editing one never
			// changes the other.
			this.AsyncEndings = new string[] {".asp", ".aspx", ".htm", ".html", ".cfm"};
			// Empty arrays rather than null, so a new site starts with no exceptions or includes.
			this.ScriptExceptions = new string[] {};
			this.AsyncExceptions = new string[] {};
			this.ScriptIncludes = new string[] {};
			this.AsyncIncludes = new string[] {};
		}
	}
}
