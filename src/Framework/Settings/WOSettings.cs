using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.TELMELIX.Constants;

namespace Brimeto.TELMELIX.Framework.Settings
{
  /// <summary>
  /// This class represents the settings of the Work Order core.
  /// </summary>
  public partial class WOSettings : Settings
  {
    #region Singleton

    /// <summary>
    /// A static instance of the <see cref="WOSettings"/> class to be used for methods that supposed to
    /// be singleton
    /// </summary>
    private static readonly WOSettings Mwosettings = new WOSettings(SiteSettings.Instance);

    /// <summary>
    /// Gets the singleton instance of this class
    /// </summary>
    /// <value>The singleton instance of this class</value>
    public static WOSettings Instance
    {
      get { return Mwosettings; }
    } 

    #endregion

    /// <summary>
    /// The name of the current work order.
    /// </summary>
    private string mWOName = "";

    private WOSettings(SiteSettings parentSettings)
      : base(parentSettings)
    {
    }

    /// <summary>
    /// Valids the settings.
    /// </summary>
    /// <value><c>true</c> if [is valid]; otherwise, <c>false</c>.</value>
    public override bool IsValid
    {
      get
      {
        bool bRet = false;
        if (mWOName.Length > 0)
        {
          bRet = true;
        }
        return bRet;
      }
    }

    public override string Filename
    {
      get {return System.IO.Path.Combine(SiteSettings.Instance.FilePath, ConfigStrings.WORKORDER_FOLDER + mWOName + ConfigStrings.XML_SETTING_FILE_EXTENSION);}
    }
    public override string FilePath
    {
      get { return System.IO.Path.Combine(SiteSettings.Instance.FilePath, ConfigStrings.WORKORDER_FOLDER + mWOName + ConfigStrings.WORKORDER_EXTENSION); }
    }

    /// <summary>
    /// Gets the <see cref="FilePath"/>\Output subfolder. 
    /// </summary>
    public String OutputPath
    {
      get { return Path.Combine(FilePath, ConfigStrings.WO_OUTPUTFOLDER); }
    }
    /// <summary>
    /// Gets the media path.
    /// </summary>
    public String MediaPath
    {
      get { return Path.Combine(FilePath, ConfigStrings.MEDIAFOLDER); }
    }

    /// <summary>
    /// Gets the media path for a given WO
    /// </summary>
    public string MediaPathForWO(string woName)
    {
      return Path.Combine(Path.Combine(SiteSettings.Instance.FilePath, ConfigStrings.WORKORDER_FOLDER + woName + ConfigStrings.WORKORDER_EXTENSION), ConfigStrings.MEDIAFOLDER);
    }

    /// <summary>
    /// Gets the WOName.
    /// </summary>
    public String WOName
    {
      get
      {
        return mWOName;
      }
    }

    /// <summary>
    /// Sets the WOName and reloads the settings.
    /// </summary>
    /// <param name="woName">The work order name.</param>
    /// <returns><c>true</c> if the settings were initialized; otherwise, <c>false</c>.</returns>
    public bool SetWOName(string woName)
    {
      bool bRet;
      Instance.Uninitalize();

      lock (m_lock)
      {
        mWOName = woName;
      }

      if (mWOName.Length > 0)
        bRet = Instance.Init();
      else
        bRet = false;

      return bRet;
    }


    /// <summary>
    /// Get the name and file path of the next available media file name
    /// </summary>
    /// <returns></returns>
    public string GetNextAvailableWOPhotoName()
    {
      List<String> imagePaths = new List<string>();

      string[] supportedPhoto;

      if (Directory.Exists(WOSettings.Instance.MediaPath))
      {
        supportedPhoto = Directory.GetFiles(WOSettings.Instance.MediaPath,
                                            ConfigStrings.IMAGE_FILE_BACKGROUND_SEARCH_FILTER);

        for (int i = 0; i < supportedPhoto.Length; ++i)
        {
          string imagePath = supportedPhoto[i];
          imagePaths.Add(imagePath);
        }

        supportedPhoto =
          Directory.GetFiles(WOSettings.Instance.MediaPath,
                             ConfigStrings.IMAGE_FILE_BACKGROUND_SEARCH_FILTER_JPEG);

        for (int i = 0; i < supportedPhoto.Length; ++i)
        {
          string imagePath = supportedPhoto[i];
          imagePaths.Add(imagePath);
        }
      }

      int maxAvailableNumber = 0;
      if (imagePaths.Count > 0)
      {
        int maxNumber = -1;
        foreach (var fileName in imagePaths)
        {
          try
          {
            string photoName = System.IO.Path.GetFileNameWithoutExtension(fileName);
            int lastDashIndex = photoName.LastIndexOf('-');

            if (lastDashIndex >= 0)
            {
              int number = Int32.Parse(photoName.Substring(lastDashIndex + 1));
              if (number > maxNumber)
                maxNumber = number;
            }
          }
          catch
          {

          }
        }
        maxAvailableNumber = maxNumber + 1;
      }

      return WOSettings.Instance.MediaPath + "\\" + WOSettings.Instance.WOName + "-Photo-" + maxAvailableNumber + ".jpg";
    }
  }
}
