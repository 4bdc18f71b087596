using System;
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Sounds;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Application
{
    /// <summary>
    /// HRESULT style codes; zero and positive values are success, and the unchecked casts keep
    /// negative values.
    /// </summary>
    public enum LicensingErrorCodes
    {
        S_OK = 0,
        /// <summary>
        /// Counted as a non-failure because the value is positive.
        /// </summary>
        S_CANCELLED = 1,
        E_FAIL = unchecked((int)0x80004005),
        E_NO_INTERNET = unchecked((int)0x80004006),
        E_INVALIDARG = unchecked((int)0x80070057),
        E_LICENSEFILE_NOTFOUND = unchecked((int)0x80040201),
        E_LICENSEFILE_INVALID = unchecked((int)0x80040202),
        E_LICENSEFILE_INVALIDSIGNATURE = unchecked((int)0x80040203),
        E_LICENSEFILE_INVALIDSERIALNUMBER = unchecked((int)0x80040204),
        E_LICENSINGDLL_REGISTRYKEYNOTFOUND = unchecked((int)0x80040205),
        E_LICENSINGDLL_NOTFOUND = unchecked((int)0x80040206),
        E_LICENSINGDLL_INVALID = unchecked((int)0x80040207),
        E_LICENSEUPDATE_TIMEOUT = unchecked((int)0x80040208),
    }
    
    /// <summary>
    /// Central application services: licensing, options, logging, platform information and UI
    /// factories.
    /// </summary>
    public interface IApplication
    {
        #region Properties

        ILanguageController LanguageController { get; }

        IComponentController ComponentController { get; }

        ISoundManager SoundManager { get; }

        IGCUIFactory UIFactory { get; }
        IGCMainForm MainForm { get; }

        bool IsApplicationAlreadyRunning { get; }
        #endregion

        #region Methods

        #region Registered instanceOptions
        bool IsOptionInstalled(string name);
        /// <summary>
        /// refreshCache rereads the flag instead of using a cached value.
        /// </summary>
        bool GetOptionFlag(string name, bool refreshCache);
        void SetOptionFlag(string name, bool isSet);
        string[] GetInstalledOptionFlags();
        string GetOptionValue(string name);

        #endregion

        string ProgramPath { get; }

        #region Base Licensing

        /// <summary>
        /// Initializes sthe licensing dll
        /// </summary>
        LicensingErrorCodes InitializeLicensing();

        /// <summary>
        /// checks that the system is licensed for the module specified
        /// </summary>
        bool VerifyLicensedForModule(Guid moduleGuid);

        /// <summary>
        /// Updates the license information
        /// </summary>
        /// <param name="cancelEvent">cancels the long operation</param>
        LicensingErrorCodes UpdateLicenseInformation(NLManualResetEvent cancelEvent);

        /// <summary>
        /// Checks if the license can be updated
        /// </summary>
        bool CanUpdateLicense { get; }

        /// <summary>
        /// returns the serial number of the controller
        /// </summary>
        string ControllerSerialNumber { get; }

        /// <summary>
        /// Gets the Warranty Expirary Date
        /// </summary>
        DateTime WarrantyExpiraryDate { get; }

        /// <summary>
        /// Gets the Software Expirary Date
        /// </summary>
        DateTime SoftwareExpiraryDate { get; }
        #endregion


        Version ProgramVersion { get; }
        string ApplicationFullname { get; }
        string ApplicationSubName { get; }
        /// <summary>
        /// Internal platform name used to identify the hardware.
        /// </summary>
        string PlatformInternalName { get; } // This value should be in the SummitHW.vcl for the platform (eg. Summit 900)
        /// <summary>
        /// Display name shown to the user for the platform.
        /// </summary>
        NLSmartString PlatformDisplayName { get; }  // This value should be In the SummitHW.vcl for the platform (eg. TELMELIX)
        NLSmartString AboutBoxCopyrightNotice { get; }
        NLSmartString SplashScreenCopyrightNotice { get; }
        bool Emulated { get; }
        bool Is71GTablet { get; }

        IComponentObject SystemVersionHandler { get; }
        /// <summary>
        /// displayUI controls whether the check shows any feedback to the user.
        /// </summary>
        bool CheckForInternetConnection(string url, bool displayUI);
        /// <summary>
        /// The action receives each window message; its bool result reports whether it handled the
        /// message.
        /// </summary>
        IMessageWindow CreateMessageWindow(Func<MessageWindowMessage, bool> action);

        bool SupportsTS { get; }
        bool HasCableSupport { get; }
        bool IsWVGAUIMode { get; }

        /// <summary>
        /// Returns a list of all comm ports on the hardware
        /// </summary>
        List<int> GetAvailableComPorts();
        /// <summary>
        /// Checks for low memory and optionally displays message box
        /// </summary>
        /// <returns>true if there is low memory, false otherwise</returns>
        bool CheckForLowMemory(bool displayWarning);
        void Stop();
        /// <summary>
        /// Logs the message together with the exception.
        /// </summary>
        void LogApplicationException(NLSmartString errorMsg, Exception e);

        /// <summary>
        /// Gets the default logger for the application.
        /// </summary>
        /// <param name="loggerName">Name of the logger.</param>
        /// <returns>
        /// The Application Logger
        /// </returns>
        IApplicationLogger GetApplicationLogger(string loggerName);
        void LogMemory(IApplicationLogger logger, string reportHeader);
        /// <summary>
        /// Changes the level of a named logger at run time.
        /// </summary>
        void ConfigureLogger(string loggerName, LoggingLevels level);
        
        IServiceContainer ServiceContainer { get; }
        void GetOSInfo(out string name, out string version);
        /// <summary>
        /// Both values come back through out parameters.
        /// </summary>
        void GetFirwmareVersion(out string manufacturer, out string version);
        /// <summary>
        /// Returns the image as a metafile string and reports its resolution through dpiX and dpiY.
        /// </summary>
        string MakeMetafileString(System.Drawing.Bitmap image, out float dpiX, out float dpiY);

        #region Platform Dependent UI

        /// <summary>
        /// Creates a 3D view panel that is specific to the current system model.
        /// </summary>
        IGC3DViewMapFrame CreatePlatform3DViewPanel();
        
        #endregion

        #region Hardware Efficiencies
        /// <summary>
        /// Name of the virtual serial port exposed for the receiver.
        /// </summary>
        string GetUbloxVirtualPortName();
        #endregion

        #endregion
    }
}
