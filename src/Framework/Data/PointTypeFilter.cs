using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Core;
using Brimeto.TELMELIX.Core.Exceptions;
using Brimeto.TELMELIX.Core.Logger;
using Brimeto.TELMELIX.Core.Resources;
using Brimeto.TELMELIX.Core.Utility;
using Brimeto.TELMELIX.Framework.GPS;
using Brimeto.TELMELIX.Framework.Jobs;
using Brimeto.TELMELIX.Framework.Jobs.Storage;
using Brimeto.TELMELIX.Framework.Resources;
using Brimeto.TELMELIX.Framework.Statements;
using Brimeto.TELMELIX.Framework.Utility;
using Brimeto.TELMELIX.TotalStation;

#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Flags; ptAll is 0xFFFF, which covers the four defined bits and every other low bit.
	/// </summary>
	[Flags]
	public enum PointTypeFilter
	{
		/// <summary>
		/// ptNone is 0, so testing (value &amp; ptNone) is always zero; compare with equality
		/// instead.
		/// </summary>
		ptNone = 0,
		ptControlPoint = 1,
		ptDesignPoint = 2,
		ptMeasuredPoint = 4,
		ptStakeoutPoint = 8,
		ptAll = 0xFFFF
	}
}
