/*
 * Describes one application language: its culture name, display and English names, text encoding,
 * code page, compare rules and the culture used for resources. Instances come only from two
 * factories. One derives every value from a CultureInfo, and the other takes each value from the
 * caller and marks the language as custom. The class also holds two static lists of culture IDs
 * with display names. Languages sort by display name in the current culture.
 */
using System;
using System.Globalization;
using System.Text;

using Brimeto.TELMELIX.Testing.API;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    public class SCS900Language : INLFormattableSmartString, IComparable, ITestLanguage, IApplicationLanguage
    {
        /// <summary>
        /// Private, so instances can only be created through CreateFromSupportedLanguage or
        /// CreateFromCustomLanguage. It stores the values as given, without checking them.
        /// </summary>
        private SCS900Language(
            string cultureName,
            Encoding codePageEncoding,
            CultureInfo resourceManagerCulture,
            string displayName,
            string englishName,
            int systemInstalledCodePage,
            CompareInfo compareInfo,
            bool custom)
        {
            CultureName = cultureName;
            DisplayName = displayName;
            EnglishName = englishName;
            TextEncoding = codePageEncoding;
            ResourceManagerCulture = resourceManagerCulture;
            SystemSupportedCodePage = systemInstalledCodePage;
            CompareInfo = compareInfo;

            // True only when the instance came from CreateFromCustomLanguage.
            Custom = custom;
        }

        public CultureInfo ResourceManagerCulture
        {
            get;
            private set;
        }

        public bool Custom
        {
            get;
            private set;
        }

        public string DisplayName
        {
            get;
            private set;
        }

        public string EnglishName
        {
            get;
            private set;
        }

        public string CultureName
        {
            get;
            private set;
        }

        public Encoding TextEncoding
        {
            get;
            private set;
        }

        public int SystemSupportedCodePage
        {
            get;
            private set;
        }

        public CompareInfo CompareInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// Every field except displayName comes from the culture. The encoding and the code page
        /// both use the culture's ANSI code page, and the culture itself doubles as
        /// ResourceManagerCulture.
        /// </summary>
        public static SCS900Language CreateFromSupportedLanguage(CultureInfo culture, string displayName)
        {
            // Encoding.GetEncoding throws if the ANSI code page has no available encoding, so an
            // unsupported culture fails here before any object is built.
            Encoding encoding = Encoding.GetEncoding(culture.TextInfo.ANSICodePage);
            string englishName = culture.EnglishName;
            int codePage = culture.TextInfo.ANSICodePage;
            SCS900Language result = new SCS900Language(culture.Name, encoding, culture, displayName, englishName, codePage, culture.CompareInfo, false);
            return result;
        }

        /// <summary>
        /// Unlike the supported path, the encoding and code page are passed separately. Nothing
        /// here checks that they agree or that compareInfo matches cultureName.
        /// </summary>
        public static SCS900Language CreateFromCustomLanguage(string cultureName, Encoding codePageEncoding, CultureInfo resourceManagerCulture,
            string displayName, string englishName, int systemInstalledCodePage, CompareInfo compareInfo)
        {
            SCS900Language result = new SCS900Language(cultureName, codePageEncoding, resourceManagerCulture, displayName, englishName, systemInstalledCodePage,
                compareInfo, true);
            return result;
        }

        /// <summary>
        /// Wraps DisplayName as fixed text, the same string that ToString returns.
        /// </summary>
        public NLSmartString ToSmartString()
        {
            NLSmartString result = NLSmartString.FromFixedText(DisplayName);
            return result;
        }

        public override string ToString()
        {
            var result = DisplayName;
            return result;
        }

        /// <summary>
        /// Pairs a culture ID such as "de-DE" with the name shown for it. Both fields are readonly,
        /// so a value cannot change after construction.
        /// </summary>
        public struct LanguageInfo
        {
            public readonly string ID;
            public readonly string DisplayName;

            public LanguageInfo(string id, string displayName)
            {
                ID = id;
                DisplayName = displayName;
            }
        }

        #region IApplicationLanguage.Port
        /// <summary>
        /// Supported languages. <see cref="LanguageInfo"/>
        /// </summary>
        public static readonly LanguageInfo[] SupportedLanguagesForROW = new LanguageInfo[]
        {
            new LanguageInfo("bs-BA", "??"),
            new LanguageInfo("zh-Hans", "??"),
            new LanguageInfo("de-DE", "Deutsch"),
            new LanguageInfo("en-US", "English"),
            new LanguageInfo("es-MX", "Español (México)"),
            new LanguageInfo("fr-FR", "Français"),
            new LanguageInfo("hr-HR", "Hrvatski"),
            new LanguageInfo("hu-HU", "Magyar"),
            new LanguageInfo("it-IT", "Italiano"),
            new LanguageInfo("la-LA", "Latinoamérica"),
            new LanguageInfo("nl-NL", "Nederlands"),
            new LanguageInfo("ro-RO", "Romanian"),
            new LanguageInfo("pl-PL", "Polski"),
            new LanguageInfo("pt-BR", "Português (Brasil)"),
            new LanguageInfo("ru-RU", "Русский")
        };

        /// <summary>
        /// Supported languages. <see cref="LanguageInfo"/>
        /// </summary>
        public static readonly LanguageInfo[] SupportedLanguagesForBNA = new LanguageInfo[]
        {
            new LanguageInfo("bs-BA", "??"),
            new LanguageInfo("en-US", "English"),
        };

        /// <summary>
        /// Compares against any IApplicationLanguage, not only SCS900Language, using display names
        /// alone.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = obj as IApplicationLanguage;
            // A null or non-IApplicationLanguage argument both land here and throw.
            if (!(other != null))
            {
                throw new ArgumentException();
            }

            // The comparison is case-sensitive and follows the current culture. For example,
            // "Deutsch" against "English" gives a negative result, so Deutsch sorts first.
            int result = string.Compare(DisplayName, other.DisplayName, false, CultureInfo.CurrentCulture);
            return result;
        }

        #endregion
    }
}
