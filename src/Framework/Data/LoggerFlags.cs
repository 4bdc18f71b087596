/*
 * Combinable logging destination flags, plus a list of plain logging levels.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Data
{
	[Flags]
	public enum LoggerFlags
	{
		LogToWorkOrder	= 0x01,
		LogToSite		= 0x02
	}

	public enum LoggingLevels
	{
		Off,
		Debug,
		Error,
		Fatal,
		Info,
		Warning
	};
}
