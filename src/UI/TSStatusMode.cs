using System;

namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This enumeration defines the various modes of the themometer type indicator.
	/// </summary>
    [Flags]
	public enum TSStatusMode
	{
		/// <summary>
		/// Flags: values combine by bitwise OR, such as TS_AUTOLOCK_ON | TS_TARGET_LOCKED giving
		/// 0x3; TS_NO_MODE means no flag set.
		/// </summary>
		TS_NO_MODE = 0x0,
		TS_AUTOLOCK_ON = 0x1,
		TS_TARGET_LOCKED = 0x2,
		TS_DR_MODE = 0x4,
        TS_PRISM_SIGNAL = 0x8,
        /// <summary>
        /// New flags must take the next free bit, 0x20, so combined values stay distinct.
        /// </summary>
        TS_CONNECTION_OFF = 0x10
	}
}
