/*
 * Defines the element types behind IValElement, each reporting a fixed ValElementType through
 * Type. Apart from the empty element, every type derives from ValPIBasedElement and carries a
 * readonly station and elevation fixed at construction. The arc type adds a radius; the others
 * differ only in the Type they report. None of these types can change after construction.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Carries no station or elevation; only its Type marks it.
    /// </summary>
    public class ValEmptyElement : IValElement
    {
        #region Properties

        public ValElementType Type
        {
            get { return ValElementType.Empty; }
        }

        #endregion
    }

    /// <summary>
    /// Base that stores station and elevation and leaves Type abstract for each subclass to pin.
    /// </summary>
    public abstract class ValPIBasedElement : IValElement
    {
        #region Properties
        // ReSharper disable once UnusedMemberInSuper.Global
        public abstract ValElementType Type { get; }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Station { get { return mStation; } }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Elevation { get { return mElevation; } }
        #endregion

        #region Member variables

        private readonly double mStation;
        private readonly double mElevation;

        #endregion

        #region Constructor

        /// <summary>
        /// Takes station before elevation; every subclass forwards its arguments in this order.
        /// </summary>
        public ValPIBasedElement(double dStation, double dElevation)
        {
            mStation = dStation;
            mElevation = dElevation;
        }

        #endregion
    }

    /// <summary>
    /// Holds the same data as ValPIGradeBreak; only the reported Type tells them apart.
    /// </summary>
    public class ValPOBElement : ValPIBasedElement
    {
        #region Properties

        public override ValElementType Type
        {
            get { return ValElementType.POB; }
        }

        #endregion

        #region Constructor

        public ValPOBElement(double dStation, double dElevation) : base(dStation, dElevation)
        {
        }

        #endregion
    }

    /// <summary>
    /// Reports ValElementType.Arc and is the only type here that adds data beyond station and
    /// elevation: a readonly radius.
    /// </summary>
    public class ValPIArc : ValPIBasedElement
    {
        #region Properties

        public override ValElementType Type
        {
            get { return ValElementType.Arc; }
        }

        // ReSharper disable once UnusedMemberInSuper.Global
        public double Radius { get { return mRadius; } }

        #endregion

        #region Member variables

        private readonly double mRadius;

        #endregion

        #region Constructor

        public ValPIArc(double dStation, double dElevation, double dRadius) : base(dStation, dElevation)
        {
            mRadius = dRadius;
        }

        #endregion
    }

    /// <summary>
    /// Reports ValElementType.GradeBreak and adds no data to the base.
    /// </summary>
    public class ValPIGradeBreak : ValPIBasedElement
    {
        #region Properties

        public override ValElementType Type
        {
            get { return ValElementType.GradeBreak; }
        }

        #endregion

        #region Constructor

        public ValPIGradeBreak(double dStation, double dElevation) : base(dStation, dElevation)
        {
        }

        #endregion
    }
}
