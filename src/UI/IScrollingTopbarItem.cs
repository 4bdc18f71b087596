using System.Drawing;

using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// The interface of an element that is showed on the Topbar control.
    /// The instances of this interface are implemented by users. Each instanse is showed as a page on the Topbar.
    /// The user has the right to add as many topbar items to the topbar control
    /// as they want. (for each item a platform specifid IGCScrollingTopbarControl
    /// object will be created). Also user has the right to change both the image and the text.
    /// if both the image and the text are setted the image willl be showed and the text ignored.
    /// </summary>
    public interface IScrollingTopbarItem
    {
        /// <summary>
        /// Decides whether to change the background color or not.
        /// </summary>
        bool FlashBg { get; set; }
        /// <summary>
        /// Gets the image associated with this datatiem. if there is no such
        /// image an Empty IGCSmartBitmap can be returned.
        /// </summary>
        NLSmartBitmap Image { get; }
        /// <summary>
        /// The text that needs to be displayed instead of, or in addition to
        /// the image.
        /// </summary>
        NLSmartString Text { get; set; }

        // Summary:
        //     Provides an SWF.Color structure representing background color based on 
        //     the text.
        Color BackColor { get; set; }

        // Summary:
        //     Occurs when the control is selected with the mouse or keyboard.
        event System.EventHandler Click;

        /// <summary>
        /// Set the image and the button event id
        /// </summary>
        void SetImage(NLSmartBitmap image, string buttonEventId);
    }
}
