using System;


namespace Brimeto.TELMELIX.Framework.Workflow
{
  /// <summary>
  /// This allows a set of settings values to be associated with a set of Param values
  /// </summary>
  public class ArgSettings
  {
		private readonly Brimeto.TELMELIX.Framework.Settings.ISettings[] mSettings;
		private readonly string mSection;

		#region Public Properties
		/// <summary>
		/// The collection of settings tied to the Params contained within an arg or containing arg
		/// </summary>
		public Brimeto.TELMELIX.Framework.Settings.ISettings[] Settings
		{
			get
			{
				return mSettings;
			}
		}

		/// <summary>
		/// The Section to which the settings refers
		/// </summary>
		public string Section
		{
			get
			{
				return mSection;
			}
		}

		#endregion Public Properties
    
		#region Constructors

		/// <summary>
		/// This can be left unspecified to not tie Params with the values within a Settings object or objects 
		/// NOTE: You can create multiple instances of the same param in the same Arg and use different ArgSettings to receive from different sources
		/// </summary>
		/// <param name="settings">A collection of one or more settings</param>
		/// <param name="section">The section being derrived from</param>
		public ArgSettings(Brimeto.TELMELIX.Framework.Settings.ISettings[] settings, string section)
		{
			mSettings = settings;
			mSection = section;
		}

    #endregion Constructors

		#region Public Methods

		/// <summary>
		/// Determines if the passed in settings object appears in any of the settings or if it is a descendant setting
		/// </summary>
		/// <param name="settings">The settings to test</param>
		/// <returns>True if the settings object appears as or is a descendant of any of the settings in this object</returns>
		public bool ContainsSettings(Brimeto.TELMELIX.Framework.Settings.ISettings settings)
		{
			if (settings != null)
			{
				for (int i = 0; i < Settings.Length; i++)
				{
					// If this collection of settings contains the same instance of the settings
					if ((Settings[i] == settings) ||
						// or the passed in settings is the descendant of one of our settings instances
						(settings.IsDescendantSetting(Settings[i])))
					{
						return true;
					}
				}
			}

			return false;
		}

		#endregion Public Methods
    
    #region Comparator

    public override bool Equals(object obj)
    {
      ArgSettings otherArgSettings = obj as ArgSettings;
      if ((otherArgSettings == null) || (!Section.Equals(otherArgSettings.Section, StringComparison.OrdinalIgnoreCase))) return false;
      if ((Settings == null) && (otherArgSettings.Settings == null)) return true;
      if ((Settings == null) || (otherArgSettings.Settings == null) || (Settings.Length != otherArgSettings.Settings.Length)) return false;

      for (int i = 0; i < Settings.Length; i++)
      {
        bool trumped = false;
        for (int j = 0; j < otherArgSettings.Settings.Length; j++)
        {
					if (Settings[i] == otherArgSettings.Settings[j])
          {
            trumped = true;
            break;
          }
        }
        if (!trumped) return false;
      }
      return true;
    }

    public override int GetHashCode()
    {
      int retVal = 37; // Start with a prime number
      retVal *= 23; // Just another prime to insert between bytes of the name string
      if (Section != null) retVal += Section.GetHashCode();
      if (Settings == null) return retVal;
      for (int i = 0; i < Settings.Length; i++)
      {
        retVal *= 23; // Just another prime to insert between bytes of the name string
        retVal += Settings[i].GetHashCode();
      }
      return retVal;
    }
    #endregion Comparator
  }
}
