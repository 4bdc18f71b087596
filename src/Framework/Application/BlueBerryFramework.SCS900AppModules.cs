/*
 * Provides fixed module identifiers as static Guid fields, assigned in the static constructor,
 * which runs before any of these fields is first read.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Application
{
	public static class SCS900AppModules
	{
		public static Guid Core;

		public static Guid Roading;

		public static Guid AdvancedMeasurement;

		public static Guid Infrastructure;

		public static Guid Measure;

		public static Guid Stakeout;

		public static Guid Connectivity;

		public static Guid Elteza;

		static SCS900AppModules()
		{
			// These three are built from numeric parts: a 32-bit value, two 16-bit values and
			// eight bytes. These are the same fields that the string form writes out in hex.
			SCS900AppModules.Core = new Guid(1192573431u, 14746, 20460, 133, 159, 44, 9, 170, 72, 207, 75);
			SCS900AppModules.Roading = new Guid(2095932752u, 19939, 17852, 141, 0, 98, 175, 177, 28, 171, 25);
			SCS900AppModules.AdvancedMeasurement = new Guid(790244638u, 19013, 16424, 149, 78, 244, 31, 24, 78, 198, 169);
			SCS900AppModules.Infrastructure = new Guid("afa7f101-7801-4b52-879c-b79b7225767c");
			SCS900AppModules.Measure = new Guid("722f5ef6-f16b-428a-9c4a-bc55123c323a");
			SCS900AppModules.Stakeout = new Guid("3646e9aa-e416-4997-9cc0-4354f2fed90c");
			SCS900AppModules.Connectivity = new Guid("e1c03eeb-f94c-4016-8312-929af28e092c");
			SCS900AppModules.Elteza = new Guid("6BFA1E1D-104F-433B-8C1F-3E8ACB7FDE32");
		}
	}
}
