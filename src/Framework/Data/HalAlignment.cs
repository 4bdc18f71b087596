/*
 * Defines the element types behind IHalElement, each reporting a fixed HalElementType through Type
 * so callers can branch on that value instead of testing the runtime class. There are two
 * families. Point-based elements hold a northing and easting set once at construction; the curve
 * variants add a radius, and the spiral variant also adds two spiral values. Segment-based
 * elements hold an azimuth and a length, and they are the only mutable types here: a caller can
 * substitute a calculated azimuth, switch back to the original, and assign coordinates after
 * construction. HalEmptyElement carries nothing but its type.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Base for elements located by a fixed point: Type stays abstract so each subclass pins its
    /// own HalElementType, and the coordinates are readonly, so they cannot change after
    /// construction.
    /// </summary>
    public abstract class HalPIBasedElement : IHalElement
    {
        #region Properties

        // ReSharper disable once UnusedMemberInSuper.Global
        public abstract HalElementType Type { get; }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Northing { get { return mNorthing; } }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Easting { get { return mEasting; } }

        #endregion

        #region Member variables

        private readonly double mNorthing;
        private readonly double mEasting;

        #endregion

        #region Constructor

        /// <summary>
        /// Takes northing before easting; every point-based subclass forwards its coordinates in
        /// this order.
        /// </summary>
        public HalPIBasedElement(double dNorthing, double dEasting)
        {
            mNorthing = dNorthing;
            mEasting = dEasting;
        }

        #endregion
    }

    /// <summary>
    /// The only point-based element that also stores a station; its station is readonly like the
    /// coordinates.
    /// </summary>
    public class HalPOBElement : HalPIBasedElement
    {
        #region Properties

        public override HalElementType Type
        {
            get { return HalElementType.POB; }
        }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Station { get { return mStation; } }
        #endregion

        #region Member variables

        private readonly double mStation;

        #endregion

        #region Constructor

        /// <summary>
        /// Station comes first, then northing and easting, which go on to the base constructor
        /// unchanged.
        /// </summary>
        public HalPOBElement(double dStation, double dNorthing, double dEasting)
            : base(dNorthing, dEasting)
        {
            mStation = dStation;
        }

        #endregion
    }

    public class HalEmptyElement : IHalElement
    {
        public HalElementType Type
        {
            get { return HalElementType.Empty; }
        }
    }

    /// <summary>
    /// Base for elements described by a direction and length; the NorthAzimuth getter returns
    /// either the constructor azimuth or a substituted one, depending on mUseCalculatedAzimuth.
    /// </summary>
    public abstract class HalSegmentBasedElement : IHalElement
    {
        #region Properties

        public abstract HalElementType Type { get; }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double NorthAzimuth { get { return mUseCalculatedAzimuth ? mCalculatedAzimuth : mNorthAzimuth; } }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double North { get { return mNorth; } }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double East { get { return mEast; } }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Length { get { return mLength; } }

        // ReSharper disable once UnusedMemberInSuper.Global
        public bool IsUsingCalculatedAzimuth { get { return mUseCalculatedAzimuth; } }

        #endregion

        #region Member variables

        /// <summary>
        /// Selects which azimuth NorthAzimuth returns; it starts false, so a new element reports
        /// the azimuth it was built with.
        /// </summary>
        private bool mUseCalculatedAzimuth;

        /// <summary>
        /// Kept readonly so UseOriginalAzimuth can always switch back to it, however many
        /// calculated values were applied in between.
        /// </summary>
        private readonly double mNorthAzimuth;
        /// <summary>
        /// Holds 0 until UseCalculatedAzimuth is first called, but it is not reported while the
        /// flag is false; it is also kept after UseOriginalAzimuth.
        /// </summary>
        private double mCalculatedAzimuth;

        /// <summary>
        /// Not set by the constructor, so North and East read 0 until SetNorthEast is called.
        /// </summary>
        private double mNorth;
        private double mEast;

        private readonly double mLength;

        #endregion

        #region Public Functions

        /// <summary>
        /// Stores the value and switches NorthAzimuth to it; for example, an element built with 45
        /// that receives 47.5 reports 47.5 until UseOriginalAzimuth brings back 45.
        /// </summary>
        public void UseCalculatedAzimuth(double dCalculatedAzimuth)
        {
            // NaN is replaced by NLConstants.MISSING_VALUE, and the flag is still set, so
            // NorthAzimuth then returns that marker rather than NaN.
            if (Double.IsNaN(dCalculatedAzimuth))
                dCalculatedAzimuth = Brimeto.Notelib.NLConstants.MISSING_VALUE;

            mCalculatedAzimuth = dCalculatedAzimuth;
            mUseCalculatedAzimuth = true;
        }

        /// <summary>
        /// Only clears the flag; the stored calculated value stays until the next
        /// UseCalculatedAzimuth overwrites it.
        /// </summary>
        public void UseOriginalAzimuth()
        {
            mUseCalculatedAzimuth = false;
        }

        /// <summary>
        /// Overwrites both coordinates on each call without any checks; it is independent of the
        /// azimuth state.
        /// </summary>
        public void SetNorthEast(double dNorth, double dEast)
        {
            mNorth = dNorth;
            mEast = dEast;
        }

        #endregion

        #region Constructor

        public HalSegmentBasedElement(double dNorthAzimuth, double dLength)
        {
            mNorthAzimuth = dNorthAzimuth;
            mLength = dLength;

            // The flag is also false by default; this keeps the starting state explicit.
            mUseCalculatedAzimuth = false;
        }

        #endregion
    }

    /// <summary>
    /// A segment carrying only azimuth and length, with no curve data.
    /// </summary>
    public class HalSegmentLine : HalSegmentBasedElement
    {
        public override HalElementType Type
        {
            get { return HalElementType.SegmentLine; }
        }

        public HalSegmentLine(double dNorthAzimuth, double dLength)
            : base(dNorthAzimuth, dLength)
        {
        }
    }

    /// <summary>
    /// Adds a radius and a CurveDirection, both readonly, to the segment azimuth and length.
    /// </summary>
    public abstract class HalSegmentCurve : HalSegmentBasedElement
    {
        #region Properties

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Radius { get { return mRadius; } }

        // ReSharper disable once UnusedMemberInSuper.Global
        public CurveDirection Direction { get { return mDirection; } }

        #endregion

        #region Member variables

        private readonly double mRadius;
        private readonly CurveDirection mDirection;

        #endregion

        #region Constructor

        public HalSegmentCurve(double dNorthAzimuth, double dLength, double dRadius, CurveDirection eDirection)
            : base(dNorthAzimuth, dLength)
        {
            mRadius = dRadius;
            mDirection = eDirection;
        }

        #endregion
    }

    /// <summary>
    /// Same data as every HalSegmentCurve; only the reported Type differs.
    /// </summary>
    public class HalSegmentArc : HalSegmentCurve
    {
        public override HalElementType Type
        {
            get { return HalElementType.SegmentArc; }
        }

        public HalSegmentArc(double dNorthAzimuth, double dLength, double dRadius, CurveDirection eDirection)
            : base(dNorthAzimuth, dLength, dRadius, eDirection)
        {
        }
    }

    /// <summary>
    /// Differs from HalSegmentArc only in reporting SegmentSpiralIn.
    /// </summary>
    public class HalSegmentSpiralIn : HalSegmentCurve
    {
        public override HalElementType Type
        {
            get { return HalElementType.SegmentSpiralIn; }
        }

        public HalSegmentSpiralIn(double dNorthAzimuth, double dLength, double dRadius, CurveDirection eDirection)
            : base(dNorthAzimuth, dLength, dRadius, eDirection)
        {
        }
    }

    /// <summary>
    /// Differs from HalSegmentSpiralIn only in reporting SegmentSpiralOut.
    /// </summary>
    public class HalSegmentSpiralOut : HalSegmentCurve
    {
        public override HalElementType Type
        {
            get { return HalElementType.SegmentSpiralOut; }
        }

        public HalSegmentSpiralOut(double dNorthAzimuth, double dLength, double dRadius, CurveDirection eDirection)
            : base(dNorthAzimuth, dLength, dRadius, eDirection)
        {
        }
    }

    /// <summary>
    /// Derives directly from the segment base, not from HalSegmentCurve, so unlike the other
    /// spirals it has no Radius or Direction.
    /// </summary>
    public class HalSegmentCombiningSpiral : HalSegmentBasedElement
    {
        public override HalElementType Type
        {
            get { return HalElementType.SegmentCombining; }
        }

        public HalSegmentCombiningSpiral(double dNorthAzimuth, double dLength)
            : base(dNorthAzimuth, dLength)
        {
        }
    }

    /// <summary>
    /// Point-based element with coordinates only.
    /// </summary>
    public class HalPILine : HalPIBasedElement
    {
        public override HalElementType Type
        {
            get { return HalElementType.PILine; }
        }

        public HalPILine(double dNorthing, double dEasting)
            : base(dNorthing, dEasting)
        {
        }
    }

    /// <summary>
    /// Adds a readonly radius to the point; unlike HalSegmentCurve it stores no curve direction.
    /// </summary>
    public abstract class HalPICurve : HalPIBasedElement
    {
        #region Properties

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Radius { get { return mRadius; }}

        #endregion

        #region Member variables

        private readonly double mRadius;

        #endregion

        #region Constructor

        public HalPICurve(double dNorthing, double dEasting, double dRadius)
            : base(dNorthing, dEasting)
        {
            mRadius = dRadius;
        }

        #endregion
    }

    public class HalPIArc : HalPICurve
    {
        public override HalElementType Type
        {
            get { return HalElementType.PIArc; }
        }

        public HalPIArc(double dNorthing, double dEasting, double dRadius)
            : base(dNorthing, dEasting, dRadius)
        {
        }
    }

    /// <summary>
    /// Extends HalPICurve with two readonly spiral values next to the radius.
    /// </summary>
    public class HalPISpiral : HalPICurve
    {
        #region Properties

        public override HalElementType Type
        {
            get { return HalElementType.PISpiral; }
        }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double SpiralIn { get { return mSpiralIn; } }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double SpiralOut { get { return mSpiralOut; } }

        #endregion

        #region Member variables

        private readonly double mSpiralIn;
        private readonly double mSpiralOut;

        #endregion

        #region Constructor

        /// <summary>
        /// Argument order is northing, easting, radius, then the two spiral values; the first three
        /// go to HalPICurve.
        /// </summary>
        public HalPISpiral(double dNorthing, double dEasting, double dRadius, double dSpiralIn, double dSpiralOut)
            : base(dNorthing, dEasting, dRadius)
        {
            mSpiralIn = dSpiralIn;
            mSpiralOut = dSpiralOut;
        }

        #endregion
    }
}
