using System.Drawing;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Contains utility methods that relate to the Camera
    /// </summary>
    public class CameraHelper
    {
        /// <summary>
        /// Known white balance preset values in Kelvin
        /// </summary>
        public static readonly int[] KnownWhiteBalanceValues = new int[] {4500, 3000, 5750, 7250};

        /// <summary>
        /// Returns a display string for the passed in whitebalance. If useAuto is set, the value will be displayed
        /// as Auto.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="useAuto"></param>
        /// <returns></returns>
        public static NLSmartString GetCameraWhiteBalanceToDisplayText(int value, bool useAuto)
        {
            if (useAuto) return SCS900Strings.Item_CameraPropertyAuto;
            int valueKelvin = value;

            NLSmartString suffix;

            if (valueKelvin == 4500)
                suffix = SCS900Strings.Item_CameraWbFlourescent;
            else if (valueKelvin == 3000)
                suffix = SCS900Strings.Item_CameraWbIncandescent;
            else if (valueKelvin == 5750)
                suffix = SCS900Strings.Item_CameraWbDaylight;
            else if (valueKelvin == 7250)
                suffix = SCS900Strings.Item_CameraWbCloudy;
            else return NLSmartString.From(value);

            return NLSmartString.FromFixedText(@"{0} ({1})", suffix, NLSmartString.From(value));
        }

        /// <summary>
        /// Computes the size for the stream wnd as to not distort the aspect ratio and still shows all the stream
        /// pixels possible depending on the container.
        /// </summary>
        public static Size ComputeStreamWndSize(Size containerSize, Size streamSize)
        {
            // reduce the stream size to its smallest whole-number aspect ratio
            int a = streamSize.Width, b = streamSize.Height, divisor;
            while (true)
            {
                a %= b;
                if (a == 0)
                {
                    divisor = b;
                    break;
                }
                b %= a;
                if (b == 0)
                {
                    divisor = a;
                    break;
                }
            }
            streamSize.Width /= divisor;
            streamSize.Height /= divisor;

            // calculate a ratio that tells us how many times we can make the current pixels fit in the container
            int scaler, resultingWidth, resultingHeight;

            // try height
            scaler = containerSize.Height / streamSize.Height;
            resultingWidth = scaler * streamSize.Width;
            resultingHeight = scaler * streamSize.Height;

            if (resultingWidth > containerSize.Width
                || resultingHeight > containerSize.Height)
            {
                // try width
                scaler = containerSize.Width / streamSize.Width;
                resultingWidth = scaler * streamSize.Width;
                resultingHeight = scaler * streamSize.Height;
            }

            return new Size(resultingWidth, resultingHeight);
        }

        #region ResolutionFormatter class

        /// <summary>
        /// Formatter for CameraResolution objects
        /// </summary>
        public class ResolutionFormatter : NLEnumFormatWrapper<CameraResolution>
        {
            public bool IsPortrait { get; private set; }

            public ResolutionFormatter(bool isPortrait, CameraResolution value)
                : base(value)
            {
                IsPortrait = isPortrait;
            }

            protected override NLSmartString GetName(CameraResolution value)
            {
                return SCS900Strings.Value_CameraResolutionFormat(NLSmartString.From(value.Width),
                    NLSmartString.From(value.Height));
            }
        }

        #endregion

        #region WhiteBalanceFormatter class

        /// <summary>
        /// Formatter for CameraVideoProperty enumeration (but it always expects a white balance camera
        /// video property).
        /// </summary>
        public class WhiteBalanceFormatter : NLEnumFormatWrapper<CameraVideoProperty>
        {
            protected override NLSmartString GetName(CameraVideoProperty value)
            {
                return GetCameraWhiteBalanceToDisplayText(value.Value, value.UseAuto);
            }
        }

        #endregion
    }
}
