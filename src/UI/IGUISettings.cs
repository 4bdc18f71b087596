using System;
using System.Drawing;
using Brimeto.Notelib;
using Brimeto.Notelib.Units;

using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Application;

namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This interface defines an object model for platform specific GUI settings.  For example setting the flash time for an indicator when 
    /// an object on the screen changes.
	/// </summary>
	public interface IGUISettings
	{
		/// <summary>
		/// Rotate and draw a string in a graphics.
		/// </summary>
        void DrawRotatedText(string text, Graphics g, Font font, Brush brush, StringFormat format, int x, int y, int angleInDegrees);

        //These methods might be changed in the future from a specific type of Icon to a generic object as defined by a platform agnostic
        //interface. Regardless, there is a need to get the GUI settings centrally.

        /// <summary>
        /// Gets the icon with the current icon size based on the indicated job point pen.
        /// </summary>
		Icon GetJobPointIcon(jobPointRecType pointType, jobDataGroup dataGroup);

        /// <summary>
        /// Gets the icon with 2/3 of the current icon size based on the indicated job point pen.
        /// </summary>
		Icon GetJobPointSolidIcon(jobPointRecType pointType, jobDataGroup dataGroup);

        /// <summary>
        /// Gets the icon with the current icon size based on the indicated job curve point pen.
        /// </summary>
		Icon GetJobCurvePointIcon(jobPointRecType pointType, jobDataGroup dataGroup);
        /// <summary>
        /// returns an icon during staking out which indicates the point is out of tolerance.
        /// Uses the platform specific definition of out of tolerance.
        /// </summary>
		Icon GetStakeoutOutOfToleranceFlag();
        /// <summary>
        /// returns an icon during staking out which indicates the point is in tolerance.
        /// Uses the platform specific definition of out of tolerance.
        /// </summary>
		Icon GetStakeoutInToleranceFlag();
        /// <summary>
        /// returns an icon during staking out which indicates the point is neither  in tolerance 
        /// nor out of tolerance.Uses the platform specific definition of out of tolerance.
        /// </summary>
		Icon GetStakeoutIndeterminateToleranceFlag();
        /// <summary>
        /// Returns an icon which indicates that a feature passed a check.
        /// </summary>
		Icon GetCheckedPassedFlag();
        /// <summary>
        /// Returns an icon which indicates that a feature failed a check.
        /// </summary>
		Icon GetCheckedFailedFlag();
        /// <summary>
        /// Returns an icon which indicates that a feature failed a check and can
        /// be reinspected.
        /// </summary>
		Icon GetCheckedReInspectFlag();
        /// <summary>
        /// Returns an icon which indicates that a feature passed a check but that
        /// the underlying data is questionable.
        /// </summary>
		Icon GetCheckedWarningFlag();
        /// <summary>
        /// Returns an icon which indicates the check is in progress.
        /// </summary>
        Icon GetCheckedInProgressFlag();
        /// <summary>
        /// Returns an icon which indicates that a feature has not been checked.
        /// </summary>
		Icon GetCheckedUnknownFlag();
        /// <summary>
        /// Returns an icon which indicates that a feature passed a check.
        /// </summary>
		Icon GetCheckedPassedPoint();
        /// <summary>
        /// Returns an icon which indicates that a feature failed a check.
        /// </summary>
		Icon GetCheckedFailedPoint();
        /// <summary>
        /// Returns an icon which indicates that a feature failed a check and can
        /// be reinspected.
        /// </summary>
		Icon GetCheckedReInspectPoint();
        /// <summary>
        /// Returns an icon which indicates that a feature has not been checked.
        /// </summary>
		Icon GetCheckedUnknownPoint();
        /// <summary>
        /// Returns an icon which indicates the check is in progress.
        /// </summary>
		Icon GetCheckedInProgressPoint();

        /// <summary>
        /// Returns an icon which indicates that a point represents a Fitting.
        /// </summary>
		Icon GetFittingIcon();
        /// <summary>
        /// Returns an icon which indicates that a point represents a Headwall.
        /// </summary>
		Icon GetHeadwallIcon();
        /// <summary>
        /// Returns an icon which indicates that a point represents a Manhole.
        /// </summary>
		Icon GetManholeIcon();
        /// <summary>
        /// Returns an icon which indicates that a point represents a Junction Box.
        /// </summary>
		Icon GetJunctionBoxIcon();

        /// <summary>
        /// Gets whether or not fonts should be enlarged.
        /// </summary>
        /// <returns>whether or not to enlarge fonts</returns>
        bool ShouldEnlargeFonts();

        /// <summary>
        /// Gets whether or not the app is running on WinCE
        /// </summary>
        /// <returns>whether or not the app is running on WinCE</returns>
        bool IsOnCEDevice();
    

        /// <summary>
        /// Gets the target which displays on the screen
        /// </summary>
        NLSmartBitmap GetTargetImage();

        /// <summary>
        /// Gets the ts standing man which displays on the screen
        /// </summary>
        NLSmartBitmap GetTsStandingManImage();

        /// <summary>
        /// Gets the gps standing man which displays on the screen
        /// </summary>
        NLSmartBitmap GetGpsStandingManImage();

        /// <summary>
        /// Gets the instrument which displays on the screen
        /// </summary>
        NLSmartBitmap GetInstrumentImage();

        /// <summary>
        /// Gets the ts walking man which displays on the screen
        /// </summary>
        NLSmartBitmap GetTsWalkingManImage();

        /// <summary>
        /// Gets the gps walking man which displays on the screen
        /// </summary>
        NLSmartBitmap GetGpsWalkingManImage();

        /// <summary>
        /// Gets the car which displays on the screen
        /// </summary>
        NLSmartBitmap GetCarImage();

        /// <summary>
        /// Gets the defaul observable which displays on the screen
        /// </summary>
        NLSmartBitmap GetDrStandingImage();

        /// <summary>
        /// Gets The CL which displays on the screen
        /// </summary>
        NLSmartBitmap GetCLImage();

        /// <summary>
        /// Gets the static mode which displays on the screen
        /// </summary>
        NLSmartBitmap GetStaticModeImage();

        /// <summary>
        /// Returns an image containing the specified label in centered text.
        /// </summary>
        /// <param name="sLabel">The desired text string.</param>
        /// <returns>An image suitable for drawing on the screen.</returns>
        NLSmartBitmap GetDetailTextLable(NLSmartString sLabel);

        /// <summary>
        /// Returns an image depicting the designated Detail Mode indicator.
        /// </summary>
        /// <param name="eBitmap">The indicator desired.</param>
        /// <param name="bInTolerance">True if the measurements are "in tolerance" for the indicator purposes.</param>
        /// <returns>An image suitable for drawing on the screen.</returns>
        NLSmartBitmap GetDetailImage(DetailModeBitmaps eBitmap, bool bInTolerance);

        /// <summary>
        /// Get / Set the angle unit for display of angles
        /// </summary>
        DirectionsUnits AngleDirectionUnit { get; set; }

        /// <summary>
        /// The event which gets fired when the AngleDirectionUnit changes.
        /// </summary>
        event Action AngleDirectionUnitChanged;

        /// <summary>
        /// Font used for text drawn on the map.
        /// </summary>
        Font GetMapFont();
        /// <summary>
        /// Font used for turn arrow labels.
        /// </summary>
        Font GetTurnArrowFont();
	}//End IGUISettings Interface
}
