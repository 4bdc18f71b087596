using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Constants;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Settings
{
  public class SettingsReader : Settings, IDisposable
  {
    #region Members and Properties
    /// <summary>
    /// Configuration file name (not include path)
    /// </summary>
    private readonly string mConfigFilename;

    /// <summary>
    /// Configuration file path (not include filename)
    /// </summary>
    private readonly string mConfigFilePath;    

    public override bool IsValid
    {
      get
      {
        bool bRet = false;
        if (mConfigFilename.Length > 0)
        {
          bRet = true;
        }
        return bRet;
      }
    }

    public override string Filename
    {
      get { return mConfigFilename; }
    }

    public override string FilePath
    {
      get { return mConfigFilePath; }
    }
    #endregion

    #region Constructor, Destructor
    /// <summary>
    /// Initializes a new instance of the <see cref="SettingsReader"/> class.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <param name="filePath">The file path.</param>
    public SettingsReader(string fileName, string filePath) : base(null)
    {
      mConfigFilename = fileName;
      mConfigFilePath = filePath;
    }
    #endregion

    public IEnumerable<KeyValuePair<string, object>> GetSettingsForSection(string section)
    {
      if (Init())
        return ReadSettings(section);

      return null;
    }

    #region IDisposable Members
    public void Dispose()
    {
      Uninitalize();
    }
    #endregion
  }
}
