namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of Fxl Favorite Editor
    /// </summary>
    public interface IGCFxlFavoriteEditControl : IGCUIControl
    {
        /// <summary>
        /// Gets the code list view.
        /// </summary>
        IGCListViewControl GetCodeListView();

        /// <summary>
        /// Gets the favorite list view.
        /// </summary>
        IGCListViewControl GetFavoriteListView();

        /// <summary>
        /// Gets the left button.
        /// </summary>
        IGCScrollButton GetLeftButton();

        /// <summary>
        /// Gets the right button.
        /// </summary>
        IGCScrollButton GetRightButton();

        /// <summary>
        /// Gets the up button.
        /// </summary>
        IGCScrollButton GetUpButton();

        /// <summary>
        /// Gets the down button.
        /// </summary>
        IGCScrollButton GetDownButton();
    }
}
