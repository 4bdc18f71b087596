/*
 * Error codes for the projection library, grouped by component: general, projection, Csd, Tform,
 * Loc and Rpt. Every member has an explicit value, and the values run from 0 to 43 with no gaps.
 * Reordering members therefore changes no value, while a new code needs a new unused number to
 * stay aligned with the library's codes.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Taken from the error definitions of the projection library documentation.
	/// </summary>
	public enum TdsProjectionError
	{
		/// <summary>
		/// Zero is the only success value, and every other member denotes a failure.
		/// </summary>
		tpdError_NoError							= 0,
		tpdError_Unspecified						= 1,
		tpdError_InvalidEngineHandle				= 2,
		tpdError_BrimetoComponentsDoNotExist		= 3,
		tpdError_GeodataDirectoryNotRegistered		= 4,
		tpdError_Convert32Index						= 5,

		//---------------------------------------------------------
		// Projection
		//---------------------------------------------------------
		tpdError_LoadProjectionStruct				= 6,
		tpdError_LoadProjectionRestricted			= 7,
		tpdError_IncompatibleGridSystem				= 8,
		tpdError_GeoidSet							= 9,
		tpdError_UnableToInitZone					= 10,
		tpdError_UnableToInitSite					= 11,

		//---------------------------------------------------------
		// Csd (Projection system library component)
		//---------------------------------------------------------
		tpdError_CsdDatabaseFileDoesNotExist		= 12,
		/// <summary>
		/// The Csd block covers 12–19, right after the projection block ends at 11.
		/// </summary>
		tpdError_CsdDatabaseRead					= 13,
		tpdError_CsdDatabaseWrite					= 14,
		tpdError_CsdDatabaseSelect					= 15,
		tpdError_CsdNoDatum							= 16,
		tpdError_CsdSelectDatum						= 17,
		tpdError_CsdSelectEllipsoid					= 18,
		tpdError_CsdGeoidSelect						= 19,

		//---------------------------------------------------------
		// Tform (Transformation component library)
		//---------------------------------------------------------
		tpdError_TformInit							= 20,
		tpdError_TformNoRecordSet					= 21,
		tpdError_TformProjectionFilesNotExist		= 22,
		tpdError_TformDatumFilesNotExist			= 23,
		tpdError_TformGeoidFilesNotExist			= 24,
		tpdError_TformInitFile						= 25,
		tpdError_Tform								= 26,
		tpdError_TformGridFileOutOfRange			= 27,
		tpdError_CoordinateTypeNotSupported			= 28,

		//---------------------------------------------------------
		// Loc (Localization Component library)
		//---------------------------------------------------------
		tpdError_LocTooFewPoints					= 29,
		/// <summary>
		/// The Loc block covers 29–37, right after the Tform block ends at 28.
		/// </summary>
		tpdError_LocTransform						= 30,
		tpdError_LocInsufficentHControl				= 31,
		tpdError_InsufficentVControl				= 32,
		tpdError_LocHorizDivideByZero				= 33,
		tpdError_LocVertControlCoLinear				= 34,
		tpdError_LocControlPointNotExist			= 35,
		tpdError_LocHorizontalNotSolved				= 36,
		tpdError_VerticalNotSolved					= 37,

		//---------------------------------------------------------
		// Rpt (Report/Readjust Component Library)
		//---------------------------------------------------------
		tpdError_RptFailedToInitialize				= 38,
		tpdError_RptNotInitialized					= 39,
		tpdError_RptWrongOrNotInitReadjustPoint		= 40,
		tpdError_RptFailedToTransformPoint			= 41,
		tpdError_RptInitializedInWrongMode			= 42,
		/// <summary>
		/// This code takes 43, the next free value, so it sits after the Rpt codes even though its
		/// name carries the Tform prefix.
		/// </summary>
		tpdError_TformShiftGridFileNotExist			= 43,
	}
}
