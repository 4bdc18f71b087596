namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This delegate defines the format of the event handler that reports changes in
    /// the language selection and the translated resources.
    /// </summary>
    public delegate void LanguageChangedHandler(object sender, ILanguageChangedArgs args);
}
