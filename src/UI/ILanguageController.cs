using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources.Strings;

using Brimeto.TELMELIX.Framework;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This interface defines the object model for the various changed arguements.
    /// </summary>
    public interface ILanguageChangedArgs 
    {
        /// <summary>
        /// Gets the old language that was used prior to the language change.
        /// </summary>
        IApplicationLanguage OldLanguage { get; }

        /// <summary>
        /// Gets the new language that is being used after the language change.
        /// </summary>
        IApplicationLanguage NewLanguage { get; }
   }

	/// <summary>
	/// This interface defines the object model of the language controller.  
    /// The controller is programatically responsible for selecting and loading the resources for the specified language. 
	/// </summary>
	public interface ILanguageController
	{
        /// <summary>
        /// The languages the user can choose from for display.
        /// </summary>
        List<IApplicationLanguage> DisplayLanguages { get; }
        /// <summary>
        /// The language now in use; it changes only through SwitchLanguage.
        /// </summary>
        IApplicationLanguage ActiveDisplayLanguage { get; }

        /// <summary>
        /// Handlers for the three change events run in order Pass1, Pass2, Pass3. updateUI set to
        /// false switches the language without refreshing the shown UI. Returns whether the switch
        /// took place.
        /// </summary>
        bool SwitchLanguage(IApplicationLanguage language, bool updateUI);

        /// <summary>
        /// Raised before translations are read.
        /// </summary>
        event LanguageChangedHandler ActiveDisplayLanguageChangedPass1;

        /// <summary>
        /// Raised after translations are read.
        /// </summary>
        event LanguageChangedHandler ActiveDisplayLanguageChangedPass2;

        /// <summary>
        /// Raised as a second after translations are read (so the UI can serach though
        /// it's menu items for supported features that need to be turned off, etc).
        /// </summary>
        event LanguageChangedHandler ActiveDisplayLanguageChangedPass3;

        /// <summary>
        /// Given the file name part of the language path, find the corresponding IApplicationLanguage object.
        /// </summary>
        IApplicationLanguage GetLanguageFromName(string name);
    }
}
