/*
 * Value structs describing a receiver, a total station and its setup point, a reference line, tilt
 * values and a target offset. The structs marked Sequential and Unicode marshal each LPWStr string
 * as a pointer to a null-terminated UTF-16 string. Their field order and field types therefore fix
 * the native layout, so they must match the native definition exactly.
 */
using System.Runtime.InteropServices;

namespace Brimeto.TELMELIX.Framework.Data
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct JOB_RECEIVER_INFO
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzModel;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzSerialNumber;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzFirmwareVersion;
	}

	public struct JOB_REFERENCE_LINE_INFO
	{
		public string wzLineName;
		public jobReferenceLineType eLineType;
	}

	public struct JOB_TILT_DATA
	{
		/// <summary>
		/// Units follow the field names: radians for the angle, and meters for the error and the
		/// tolerance.
		/// </summary>
		public double dTiltAngleInRadians;
		public double dTiltErrorInMeters;
		public double dTiltToleranceInMeters;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct JOB_TOTAL_STATION_INFO
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzModel;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzSerialNumber;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzFirmwareVersion;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzHorzAngleAccuracy;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzVertAngleAccuracy;
		public double dInstrumentHeight;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct JOB_TS_SETUP_POINT
	{
		public jobPointRecType ePointRecType;
		public jobPointSubType ePointRecSubType;
		public jobPrecisionType ePointPrecisionType;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzPointName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public string wzPointDescription;
		public double dDesignN;
		public double dDesignE;
		public double dDesignElv;
		public double dMeasuredN;
		public double dMeasuredE;
		public double dMeasuredElv;
		public double dHA;
		public double dVA;
		public double dSD;
		public double dTargetHeight;
		public double dInstrumentHeight;
		/// <summary>
		/// The SYSTEMTIME field is embedded by value, so its own layout becomes part of this
		/// struct's native size and offsets.
		/// </summary>
		public SYSTEMTIME gpsTime;
	}

	public struct JOB_TS_SETUP_POINT_DRTARGET_OFFSET
	{
		public double dOffset;
	}
}
