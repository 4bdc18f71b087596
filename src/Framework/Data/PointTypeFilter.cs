/*
 * Combinable point type filter bits. ptAll is 0xFFFF, which covers every single-bit flag listed.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	[Flags]
	public enum PointTypeFilter
	{
		ptNone = 0,
		ptControlPoint = 1,
		ptDesignPoint = 2,
		ptMeasuredPoint = 4,
		ptStakeoutPoint = 8,
		ptAll = 0xFFFF
	}
}
