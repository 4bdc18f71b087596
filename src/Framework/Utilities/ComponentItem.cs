/*
 * Builds a tree of named components for display, where each node gives a description text and may
 * hold child nodes. ComponentItem owns the child list and appends plain info children through
 * AddSubcomponent. InfoComponentItem carries a fixed description and an error flag.
 * VersionedComponentItem describes itself by its current version and records how that version
 * compares with a latest supported one. Constructors are protected, so nodes come from the static
 * Create and CreateFromFile factories, which parse or read Version values, compare them and turn
 * them into text; a missing or unparseable version becomes null, giving the N/A text and an
 * Unknown state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Microsoft.Win32;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Utilities
{
    /// <summary>
    /// Base node of the component tree: subclasses decide what GetDescription returns, while name
    /// and children are handled here.
    /// </summary>
    public abstract class ComponentItem
    {
        private NLSmartString name;
        /// <summary>
        /// Created empty in the constructor and only replaced through the private setter, so it is
        /// not null for any constructed item.
        /// </summary>
        private List<ComponentItem> subComponents;

        public abstract NLSmartString GetDescription();

        public NLSmartString Name
        {
            get { return name; }
            private set { name = value; }
        }

        public List<ComponentItem> SubComponents
        {
            get { return subComponents; }
            private set { subComponents = value; }
        }

        /// <summary>
        /// True once at least one child has been added; an item with no children reports false
        /// rather than failing, because the list always exists.
        /// </summary>
        public bool HasSubComponents
        {
            get { return SubComponents.Count > 0; }
        }

        public ComponentItem AddSubcomponent(NLSmartString name, NLSmartString description)
        {
            return AddSubcomponent(name, description, false);
        }

        /// <summary>
        /// Every child added this way is an InfoComponentItem appended after any existing children;
        /// the new item is returned so callers can add children beneath it in turn.
        /// </summary>
        public ComponentItem AddSubcomponent(NLSmartString name, NLSmartString description, bool inErrorState)
        {
            InfoComponentItem createdItem = InfoComponentItem.Create(name, description, inErrorState);
            SubComponents.Add(createdItem);

            return createdItem;
        }

        protected ComponentItem(NLSmartString name)
        {
            SubComponents = new List<ComponentItem>();
            Name = name;
        }
    }

    /// <summary>
    /// Leaf-style item whose description is the text given at creation, plus a flag callers can use
    /// to show the entry as an error.
    /// </summary>
    public class InfoComponentItem : ComponentItem
    {
        private NLSmartString description;
        private bool inErrorState;

        public bool InErrorState
        {
            get { return inErrorState; }
            protected set { inErrorState = value; }
        }

        public override NLSmartString GetDescription()
        {
            return description;
        }

        /// <summary>
        /// Protected, so outside code creates instances through Create, whose two-argument form
        /// defaults the error flag to false.
        /// </summary>
        protected InfoComponentItem(NLSmartString name, NLSmartString description, bool inErrorState)
            : base(name)
        {
            this.description = description;
            this.InErrorState = inErrorState;
        }

        public static InfoComponentItem Create(NLSmartString name, NLSmartString description)
        {
            return Create(name, description, false);
        }

        public static InfoComponentItem Create(NLSmartString name, NLSmartString description, bool inErrorState)
        {
            return new InfoComponentItem(name, description, inErrorState);
        }
    }

    public class VersionedComponentItem : ComponentItem
    {
        private NLSmartString currentVersion;
        private NLSmartString latestSupportedVersion;
        private NLSmartString versionName;
        /// <summary>
        /// Result of comparing the current version with the latest supported one, computed by the
        /// Version-based factories before the versions are turned into text.
        /// </summary>
        private VersionCompare versionState;

        public NLSmartString CurrentVersion
        {
            get { return currentVersion; }
            private set { currentVersion = value; }
        }

        public NLSmartString LatestSupportedVersion
        {
            get { return latestSupportedVersion; }
            private set { latestSupportedVersion = value; }
        }

        public NLSmartString VersionName
        {
            get { return versionName; }
            private set { versionName = value; }
        }

        /// <summary>
        /// The displayed description is the current version text, which is the N/A string when no
        /// current version was available.
        /// </summary>
        public override NLSmartString GetDescription()
        {
            return CurrentVersion;
        }

        public VersionCompare VersionState
        {
            get { return versionState; }
            private set { versionState = value; }
        }

        protected VersionedComponentItem(NLSmartString name,
                                         NLSmartString versionName,
                                         NLSmartString currentVersion,
                                         NLSmartString latestSupportedVersion,
                                         VersionCompare versionState)
            : base(name)
        {
            this.VersionName = versionName;
            this.CurrentVersion = currentVersion;
            this.LatestSupportedVersion = latestSupportedVersion;
            this.VersionState = versionState;
        }

        public static VersionedComponentItem Create(NLSmartString name,
                                                    NLSmartString versionName,
                                                    NLSmartString currentVersion,
                                                    NLSmartString latestSupportedVersion,
                                                    VersionCompare versionState)
        {
            return new VersionedComponentItem(name,
                    versionName,
                    currentVersion,
                    latestSupportedVersion,
                    versionState);
        }

        public static VersionedComponentItem Create(NLSmartString name,
                                                    NLSmartString versionName,
                                                    Version currentVersion,
                                                    Version latestSupportedVersion)
        {
            return Create(name,
                    versionName,
                    currentVersion,
                    latestSupportedVersion,
                    false);
        }

        public static VersionedComponentItem Create(NLSmartString name,
                                                    NLSmartString versionName,
                                                    Version currentVersion,
                                                    Version latestSupportedVersion,
                                                    bool bNeedToFormatVersion)
        {
            // The state is taken from the Version objects themselves, so the shortened text from
            // formatting has no effect on it.
            VersionCompare versionState = CompareVersions(currentVersion, latestSupportedVersion);

            string verCurrrentString = String.Empty;

            if (null != currentVersion)
            {
                if (!bNeedToFormatVersion)
                {
                    verCurrrentString = currentVersion.ToString();
                }
                else
                {
                    verCurrrentString = string.Format("{0}.{1:D2}", currentVersion.Major, currentVersion.Minor);
                }
            }

            string verSupportString = String.Empty;

            if (null != latestSupportedVersion)
            {
                if (!bNeedToFormatVersion)
                {
                    verSupportString = latestSupportedVersion.ToString();
                }
                else
                {
                    verSupportString = string.Format("{0}.{1:D2}", latestSupportedVersion.Major, latestSupportedVersion.Minor);
                }
            }

            // A null version is shown as the resource N/A text instead of the empty string
            // prepared above.
            NLSmartString current = (null == currentVersion)
                ? SCS900Strings.Value_N_A : NLSmartString.FromFixedText(verCurrrentString);

            NLSmartString latest = (null == latestSupportedVersion)
                ? SCS900Strings.Value_N_A : NLSmartString.FromFixedText(verSupportString);

            return new VersionedComponentItem(name, versionName, current, latest, versionState);
        }

        /// <summary>
        /// Text that the Version constructor rejects, including null, becomes a null Version
        /// through VersionFromString, so the item shows N/A and its state is Unknown rather than
        /// throwing.
        /// </summary>
        public static VersionedComponentItem Create(NLSmartString name,
                                                    NLSmartString versionName,
                                                    string currentVersionText,
                                                    string latestSupportedVersionText)
        {
            Version currentVersion = VersionFromString(currentVersionText);
            Version latestSupportedVersion = VersionFromString(latestSupportedVersionText);

            return Create(name, versionName, currentVersion, latestSupportedVersion, false);
        }

        /// <summary>
        /// Parses the supported version with the Version constructor directly, so unlike the string
        /// overload of Create, unparseable text is not turned into null here.
        /// </summary>
        public static VersionedComponentItem CreateFromFile(string fileName, string latestSupportedVersionText)
        {
            return CreateFromFile(fileName, new Version(latestSupportedVersionText));
        }

        /// <summary>
        /// The display name keeps only the file name, so "dir\app.dll" is shown as "app.dll". The
        /// version text is always taken unformatted.
        /// </summary>
        public static VersionedComponentItem CreateFromFile(string fileName, Version latestSupportedVersion)
        {
            NLSmartString displayName = NLSmartString.FromFixedText(Path.GetFileName(fileName));

            global::Notelib.NLFileInfo.NativeFileInfo fileInfo;

            bool bGotInfo = global::Notelib.NLFileInfo.GetFileInfo(fileName, out fileInfo);

            // When GetFileInfo reports failure, the file version is null, which leads to an N/A
            // description and an Unknown state.
            Version fileVersion = (bGotInfo ? fileInfo.Version : null);

            return Create(displayName,
                          SCS900Strings.Value_FilesVersion,
                          fileVersion,
                          latestSupportedVersion,
                          false);
        }

        /// <summary>
        /// Reports how versionA stands relative to versionB: Unknown if either is null, otherwise
        /// Same, Higher or Lower. For example, 2.1 against 2.0 gives Higher. Because Version treats
        /// a missing build part as lower than zero, 1.2 against 1.2.0 gives Lower, not Same.
        /// </summary>
        public static VersionCompare CompareVersions(Version versionA, Version versionB)
        {
            VersionCompare compareState = VersionCompare.Unknown;

            if (null != versionA && null != versionB)
            {
                compareState = VersionCompare.Same;

                // Version overloads == to compare values, so two separate objects holding 1.2.3
                // count as equal here.
                bool bIsEqual = (versionA == versionB);

                if (!bIsEqual)
                {
                    if (versionA > versionB)
                    {
                        compareState = VersionCompare.Higher;
                    }

                    if (versionA < versionB)
                    {
                        compareState = VersionCompare.Lower;
                    }
                }
            }

            return compareState;
        }

        /// <summary>
        /// Any exception from parsing either string, such as null, empty or non-numeric parts,
        /// yields Unknown instead of propagating. Otherwise the Version overload decides.
        /// </summary>
        public static VersionCompare CompareVersions(string stringA, string stringB)
        {
            Version versionA;
            Version versionB;

            try
            {
                versionA = new Version(stringA);
                versionB = new Version(stringB);
            }
            catch (Exception)
            {
                return VersionCompare.Unknown;
            }

            return CompareVersions(versionA, versionB);
        }

        /// <summary>
        /// Returns null instead of throwing for any text the Version constructor rejects. For
        /// example, "1.2" parses, while "abc" and a single number like "5" return null, since
        /// Version needs at least major and minor.
        /// </summary>
        public static Version VersionFromString(string versionString)
        {
            try
            {
                return new Version(versionString);
            }
            catch (Exception)
            {
            }

            return null;
        }
    }
}
