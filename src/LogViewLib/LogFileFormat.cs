using System;

namespace LogViewLib
{
	/// <summary>
	/// Log file formats, in the order of EditForm's "Logfile Format" combo box: the form casts
	/// the selected index to this enum and back.
	/// </summary>
	public enum LogFileFormat
	{
		IISW3CExtended,
		IISAdvancedLogging,
		Apache,
		W3CExtendedCompatible
	}
}
