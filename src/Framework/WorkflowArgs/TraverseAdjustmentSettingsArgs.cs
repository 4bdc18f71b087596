/*
 * Declares traverse adjustment arguments as five integer parameters kept in site settings under
 * the "TraverseAdjustment" name, added on top of whatever TsSetupArgs registers in its base
 * constructor. The static constructor creates the shared parameters once, and each instance adds
 * them.
 */
using System;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	#region TraverseAdjustmentSettingsArgs Class

	public class TraverseAdjustmentSettingsArgs : TsSetupArgs
	{
		private const string SettingsName = "TraverseAdjustment";

		private static ArgSettings argSettings;
		public static IntParam AdjustmentMethod;
		public static IntParam AngularDistribution;
		public const string ADJUSTMENT_METHOD = "AdjustmentMethod";
		public const string ANGULAR_DISTRIBUTION = "AngularDistribution";
		public const string ELEVATION_DISTRIBUTION = "ElevationDistribution";
		public const string HORIZONTAL_PRECISION = "HorizontalPrecision";
		public const string VERTICAL_PRECISION = "VerticalPrecision";

		public static IntParam ElevationDistribution;
		public static IntParam HorizontalPrecision;
		public static IntParam VerticalPrecision;

		/// <summary>
		/// base() runs before this body, so the TsSetupArgs parameters are registered before these
		/// five.
		/// </summary>
		public TraverseAdjustmentSettingsArgs() : base()
		{
			AddParam(AdjustmentMethod);
			AddParam(AngularDistribution);
			AddParam(ElevationDistribution);
			AddParam(HorizontalPrecision);
			AddParam(VerticalPrecision);
		}

		static TraverseAdjustmentSettingsArgs()
		{
			// Only SiteSettings is wrapped here, unlike scopes elsewhere that also include
			// AllSiteSettings.
			ISettings[] allSettings = new ISettings[1];
			allSettings[0] = SiteSettings.Instance;
			argSettings = new ArgSettings(allSettings, "TraverseAdjustment");

			AdjustmentMethod = new IntParam(ADJUSTMENT_METHOD, argSettings, 1);
			AngularDistribution = new IntParam(ANGULAR_DISTRIBUTION, argSettings, 1);
			ElevationDistribution = new IntParam(ELEVATION_DISTRIBUTION, argSettings, 0);
			HorizontalPrecision = new IntParam(HORIZONTAL_PRECISION, argSettings, 50000, Converter.Formatters.Instance.GetIntFormatter(Converter.IntFormatTypes.IFT_SIMPLE, new Converter.MinValidator<int>(0, true)));
			VerticalPrecision = new IntParam(VERTICAL_PRECISION, argSettings, 25000, Converter.Formatters.Instance.GetIntFormatter(Converter.IntFormatTypes.IFT_SIMPLE, new Converter.MinValidator<int>(0, true)));
		}
	}

	#endregion
}
