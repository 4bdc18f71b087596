/*
 * Builds and looks up persisted favorite FXL code slots for three kinds of list: the All list,
 * each group and each category. A lookup provider for group names and one for category names are
 * stored by SetGetGroupNamesMethod. LoadDynamicParams then creates string and bool params for
 * every list and registers them both on the instance and in the static FavoriteCodes dictionary.
 * The static getters read that dictionary using the same key patterns, so LoadDynamicParams must
 * have run before any lookup succeeds. The last-used filter type and list name, held in
 * LastFavoriteType and LastFavoriteGroup, choose which list the parameterless getters read.
 */
using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Resources;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class FxlFavoriteEditWorkflowArgs : BaseWorkflowArgs
	{
		/// <summary>
		/// Number of code slots built per list; the GetFavoriteCode lookups find keys only for
		/// indexes 0 to 5.
		/// </summary>
		public const int MaxFavoriteCodeNum = 6;
		/// <summary>
		/// Category whose params LoadDynamicParams builds even when the category provider does not
		/// return it.
		/// </summary>
		public const string defaultFxlCategory = "TELMELIX";

		private static NLSmartString allFxlGroup = null;

		/// <summary>
		/// LoadDynamicParams does its work only for settings that this ArgSettings contains.
		/// </summary>
		private static ArgSettings favoriteSettings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, FXL_FAVORITE_SETTINGS);

		/// <summary>
		/// Static, so it is shared by every instance; each LoadDynamicParams call empties and
		/// rebuilds it.
		/// </summary>
		public static Dictionary<string, Param> FavoriteCodes = new Dictionary<string, Param>();

		public static IntParam LastFavoriteType = new IntParam(FXL_FAVORITE_TYPE_SETTING, favoriteSettings, 0);

		public static StringParam LastFavoriteGroup = new StringParam(FXL_FAVORITE_GROUP_SETTING, favoriteSettings, "");

		/// <summary>
		/// Built with no ArgSettings, unlike the other params here, which use favoriteSettings.
		/// </summary>
		public static StringParam LastCreatedCode = new StringParam(FXL_LAST_CREATED_FXL_CODE, (ArgSettings)null, "");

		public static StringParam DefaultSelectedCode = new StringParam(FXL_DEFAULT_SELECTED_FXL_CODE, favoriteSettings, "");

		/// <summary>
		/// Stays null until SetGetGroupNamesMethod is called; while it is null, LoadDynamicParams
		/// builds no group params.
		/// </summary>
		private static GetFxlCodeGroupNamesMethod GetGroupNamesMethod = null;

		private static GetFxlCodeGroupNamesMethod GetCategoryNamesMethod = null;

		/// <summary>
		/// Created on first read and reused after that, so == comparisons in the two name-mapping
		/// methods below see the same object.
		/// </summary>
		public static NLSmartString AllFxlGroup
		{
			get
			{
				if ((allFxlGroup == null))
				{
				    allFxlGroup = NLSmartString.FromFixedText("");
				}
				return allFxlGroup;
			}
		}

		/// <summary>
		/// Maps the All group to its localized label; any other name is returned as is.
		/// </summary>
		public static NLSmartString GetDisplayGroupName(NLSmartString groupName)
		{
			if (((groupName == AllFxlGroup) != false))
			{
				return Brimeto.TELMELIX.Resources.SCS900Strings.Item_All_FXL;
			}
			return groupName;
		}

		/// <summary>
		/// Inverse of GetDisplayGroupName: turns the localized All label back into AllFxlGroup so
		/// that the stored group name is not the translated text.
		/// </summary>
		public static NLSmartString GetSavedGroupName(NLSmartString displayGroupName)
		{
			if (((displayGroupName == Brimeto.TELMELIX.Resources.SCS900Strings.Item_All_FXL) != false))
			{
				return AllFxlGroup;
			}
			return displayGroupName;
		}

		public const string FXL_FAVORITE_SETTINGS = "FxlFavoriteSettings";

		public const string FXL_FAVORITE_CODE_SETTINGS = "FxlFavoriteCodes";

		// Last selected Type index.
		public const string FXL_FAVORITE_TYPE_SETTING = "LastFxlFavoriteType";

		// Last selected Group name.
		public const string FXL_FAVORITE_GROUP_SETTING = "LastFxlFavoriteGroup";

		public const string FXL_LAST_CREATED_FXL_CODE = "LastCreatedFxlCode";

		public const string FXL_SELECT_A_FXL_CODE = "SelectAFxlCode";

		// Current selected FXL code.
		public const string FXL_SELECTED_FXL_CODE = "FxlCodeSelected";

		public const string FXL_CHOOSE_ONLY_POINT_CODE = "FxlChooseOnlyPointCode";

		public const string FXL_DEFAULT_SELECTED_FXL_CODE = "DefaultSelectedFxlCode";

		// Only choose line codes
		public const string FXL_CHOOSE_ONLY_LINE_CODE = "SelectLineCode";

		public const string FXL_CHOOSE_ATTRIBUTES = "ChooseAttributes";

		public const string FXL_CODE_ATTRIBUTE = "SelectedCodeAttribute";

		/// <summary>
		/// Registers the four static params on each instance and declares the value types expected
		/// under the workflow data keys.
		/// </summary>
		public FxlFavoriteEditWorkflowArgs()
		{
			AddParam(LastFavoriteType);
			AddParam(LastFavoriteGroup);
			AddParam(LastCreatedCode);
			AddParam(DefaultSelectedCode);
			AddDataType(FXL_SELECT_A_FXL_CODE, typeof(bool));
			AddDataType(FXL_CHOOSE_ONLY_POINT_CODE, typeof(bool));
			AddDataType(FXL_SELECTED_FXL_CODE, typeof(string));
			AddDataType(FXL_CHOOSE_ONLY_LINE_CODE, typeof(bool));
			AddDataType(FXL_CHOOSE_ATTRIBUTES, typeof(bool));
			AddDataType(FXL_CODE_ATTRIBUTE, typeof(FxlCodeAttribute));
		}

		/// <summary>
		/// Returns null for settings it does not own; otherwise it returns every param it created,
		/// in creation order.
		/// </summary>
		protected override List<Param> LoadDynamicParams(Brimeto.TELMELIX.Framework.Settings.Settings settings)
		{
			if (((favoriteSettings.ContainsSettings(settings)) == false))
			{
				return null;
			}

			List<Param> paramsList = new List<Param>();

			// Clear the cached codes.
			var keys = FavoriteCodes.Keys;
			// The params cached by an earlier call are removed from this instance before the
			// dictionary is cleared, so repeated loads do not leave stale params registered.
			foreach (var key in keys)
			{
				RemoveParam(FavoriteCodes[key]);
			}
			FavoriteCodes.Clear();

			// The first six codes belong to All group.
			for (int i = 0; (i < MaxFavoriteCodeNum); i++)
			{
				// All-list slots use the same text as setting name and key, for example
				// "FxlFavoriteCodes3".
				StringParam param = new StringParam((FXL_FAVORITE_CODE_SETTINGS + i.ToString()), favoriteSettings, "");
				FavoriteCodes.Add((FXL_FAVORITE_CODE_SETTINGS + i.ToString()), param);
				AddParam(param);
				paramsList.Add(param);
			}

			// The selected code of All group.
			StringParam next = new StringParam(("General" + "Next" + "Button"), favoriteSettings, "");
			// Stored under setting name "GeneralNextButton" but keyed by FXL_SELECTED_FXL_CODE,
			// which is the key GetSelectedCodeInAll reads.
			FavoriteCodes.Add(FXL_SELECTED_FXL_CODE, next);
			AddParam(next);
			paramsList.Add(next);

			BoolParam end;

			// Keyed by plain "Populate", which is what GetPopulateFlagInAll looks up.
			end = new BoolParam((FXL_FAVORITE_CODE_SETTINGS + "Populate"), favoriteSettings, false);
			FavoriteCodes.Add("Populate", end);
			AddParam(end);
			paramsList.Add(end);

			// Example for group "Roads", i = 2: setting name "FxlFavoriteCodesRoadsGroup2", key
			// "RoadsFxlFavoriteCodes2"; selected key "RoadsFxlCodeSelected"; populate key
			// "RoadsPopulate".
			if ((null != GetGroupNamesMethod))
			{
				List<NLSmartString> groupNames = GetGroupNamesMethod();
				for (int j = 0; (j < groupNames.Count); j++)
				{
					// The first six codes belong to each group.
					for (int i = 0; (i < MaxFavoriteCodeNum); i++)
					{
						object[] codeParamId = new object[4];
						codeParamId[0] = FXL_FAVORITE_CODE_SETTINGS;
						codeParamId[1] = (groupNames[j]);
						codeParamId[2] = "Group";
						codeParamId[3] = i.ToString();
						next = new StringParam(string.Concat(codeParamId), favoriteSettings, "");
						// Dictionary.Add throws ArgumentException if the same key is added twice,
						// so group names must be distinct.
						FavoriteCodes.Add((groupNames[j] + FXL_FAVORITE_CODE_SETTINGS + i.ToString()), next);
						AddParam(next);
						paramsList.Add(next);
					}
					next = new StringParam((FXL_FAVORITE_CODE_SETTINGS + groupNames[j] + "Next"), favoriteSettings, "");
					FavoriteCodes.Add((groupNames[j] + FXL_SELECTED_FXL_CODE), next);
					AddParam(next);
					paramsList.Add(next);

					end = new BoolParam((FXL_FAVORITE_CODE_SETTINGS + groupNames[j] + "Populate"), favoriteSettings, false);
					FavoriteCodes.Add((groupNames[j] + "Populate"), end);
					AddParam(end);
					paramsList.Add(end);
				}
			}

			if ((null != GetCategoryNamesMethod))
			{
				List<NLSmartString> categoryNames = GetCategoryNamesMethod();
				bool hasPredefinedCategory = false;
				for (int j = 0; (j < categoryNames.Count); j++)
				{
					// Compares by ToString, so a provided category whose text equals
					// defaultFxlCategory stops the fallback block below from running.
					if ((categoryNames[j].ToString() == FxlFavoriteEditWorkflowArgs.defaultFxlCategory))
						hasPredefinedCategory = true;
					// The first six codes belong to each group.
					for (int i = 0; (i < MaxFavoriteCodeNum); i++)
					{
						object[] codeParamId = new object[4];
						codeParamId[0] = FXL_FAVORITE_CODE_SETTINGS;
						codeParamId[1] = (categoryNames[j]);
						codeParamId[2] = "Group";
						codeParamId[3] = i .ToString();
						// Setting names and code keys follow the group pattern exactly, so a name
						// that appears both as a group and as a category reaches Add twice and
						// throws.
						next = new StringParam(string.Concat(codeParamId), favoriteSettings, "");
						FavoriteCodes.Add((categoryNames[j] + FXL_FAVORITE_CODE_SETTINGS + i.ToString()), next);
						AddParam(next);
						paramsList.Add(next);
					}
					next = new StringParam((FXL_FAVORITE_CODE_SETTINGS + categoryNames[j] + "Next"), favoriteSettings, "");
					FavoriteCodes.Add((categoryNames[j] + FXL_SELECTED_FXL_CODE), next);
					AddParam(next);
					paramsList.Add(next);

					end = new BoolParam((FXL_FAVORITE_CODE_SETTINGS + categoryNames[j] + "Populate"), favoriteSettings, false);
					// Unlike the group populate key, this one includes FXL_SELECTED_FXL_CODE, for
					// example "RoadsFxlCodeSelectedPopulate"; GetPopulateFlagInCategory builds the
					// same text.
					FavoriteCodes.Add((categoryNames[j] + FXL_SELECTED_FXL_CODE + "Populate"), end);
					AddParam(end);
					paramsList.Add(end);
				}
				// Adds the eight params for defaultFxlCategory when the provider omitted it, so
				// category lookups for it still resolve.
				if (!hasPredefinedCategory)
				{
					// The first six codes belong to each group.
					for (int i = 0; (i < MaxFavoriteCodeNum); i++)
					{
						next = new StringParam((FXL_FAVORITE_CODE_SETTINGS + FxlFavoriteEditWorkflowArgs.defaultFxlCategory + "Group" + i.ToString()), favoriteSettings, "");
						FavoriteCodes.Add((FxlFavoriteEditWorkflowArgs.defaultFxlCategory + FXL_FAVORITE_CODE_SETTINGS + i.ToString()), next);
						AddParam(next);
						paramsList.Add(next);
					}
					next = new StringParam((FXL_FAVORITE_CODE_SETTINGS + FxlFavoriteEditWorkflowArgs.defaultFxlCategory + "Next"), favoriteSettings, "");
					FavoriteCodes.Add((FxlFavoriteEditWorkflowArgs.defaultFxlCategory + FXL_SELECTED_FXL_CODE), next);
					AddParam(next);
					paramsList.Add(next);
					end = new BoolParam((FXL_FAVORITE_CODE_SETTINGS + FxlFavoriteEditWorkflowArgs.defaultFxlCategory + "Populate"), favoriteSettings, false);
					FavoriteCodes.Add((FxlFavoriteEditWorkflowArgs.defaultFxlCategory + FXL_SELECTED_FXL_CODE + "Populate"), end);
					AddParam(end);
					paramsList.Add(end);
				}
			}

			// Example: two groups and one category other than defaultFxlCategory give 8 (All) + 16
			// + 8 + 8 (default category) = 40 params.
			return paramsList;
		}

		/// <summary>
		/// Call this before LoadDynamicParams; a null provider skips its whole branch, including
		/// the default category fallback.
		/// </summary>
		public static void SetGetGroupNamesMethod(GetFxlCodeGroupNamesMethod getGroupNamesMethod, GetFxlCodeGroupNamesMethod getCategoryNamesMethod)
		{
			GetGroupNamesMethod = getGroupNamesMethod;
			GetCategoryNamesMethod = getCategoryNamesMethod;
		}

		/// <summary>
		/// The stored int is cast without a range check; any value other than group or category
		/// falls to the All branch in the dispatchers.
		/// </summary>
		public static FXLFILE_FILTER GetLastFavoriteType()
		{
			return ((FXLFILE_FILTER)(LastFavoriteType.IntValue));
		}

		public static NLSmartString GetLastFavoriteGroup()
		{
			return LastFavoriteGroup.Value;
		}

		public static StringParam GetSelectedCode()
		{
			if ((GlobalData.AdvancedMeasurementModuleEnabled) != false)
			{
				return DefaultSelectedCode;
			}
			return DefaultSelectedCode;
		}

		// Get the selected code under specified group filters.
		public static StringParam GetSelectedCode(FXLFILE_FILTER fxl_filter, string listName)
		{
			switch (fxl_filter)
			{
				case FXLFILE_FILTER.FXL_FILTER_GROUP:
					return GetSelectedCodeInGroup(listName);
				case FXLFILE_FILTER.FXL_FILTER_CATEGORY:
					return GetSelectedCodeInCategory(listName);
				default:
					return GetSelectedCodeInAll();
			}
		}

		/// <summary>
		/// Returns null when the key is absent, for example before LoadDynamicParams has run, or
		/// when the entry is not a StringParam.
		/// </summary>
		public static StringParam GetSelectedCodeInAll()
		{
			Param param = null;

			if ((FavoriteCodes.TryGetValue(FxlFavoriteEditWorkflowArgs.FXL_SELECTED_FXL_CODE, out param)))
			{
				StringParam code = (param as StringParam);
				if ((null != code))
				{
					return code;
				}
			}

			return null;
		}

		/// <summary>
		/// Reads the same key pattern that groups use, so a group and a category with one name
		/// share this entry.
		/// </summary>
		public static StringParam GetSelectedCodeInCategory(string categroyName)
		{
			Param param = null;

			if ((FavoriteCodes.TryGetValue((categroyName + FxlFavoriteEditWorkflowArgs.FXL_SELECTED_FXL_CODE), out param)))
			{
				// The selected code under specified group filter.
				StringParam code = (param as StringParam);
				if ((null != code))
				{
					return code;
				}
			}

			return null;
		}

		public static StringParam GetSelectedCodeInGroup(string groupName)
		{
			Param param = null;

			if ((FavoriteCodes.TryGetValue((groupName + FxlFavoriteEditWorkflowArgs.FXL_SELECTED_FXL_CODE), out param)))
			{
				// The selected code under specified group filter.
				StringParam code = (param as StringParam);
				if ((null != code))
				{
					return code;
				}
			}

			return null;
		}

		/// <summary>
		/// Resolves the populate flag of the last-used list; an empty stored name falls back to
		/// AllFxlGroup.
		/// </summary>
		public static BoolParam GetSelectedPopulateFlag()
		{
			FXLFILE_FILTER lastType = FxlFavoriteEditWorkflowArgs.GetLastFavoriteType();
			NLSmartString listName = FxlFavoriteEditWorkflowArgs.GetLastFavoriteGroup();

			if ((listName.IsEmpty()))
			{
				listName = FxlFavoriteEditWorkflowArgs.AllFxlGroup;
			}

			if ((lastType == FXLFILE_FILTER.FXL_FILTER_GROUP))
			{
				return GetPopulateFlagInGroup(listName.ToString());
			}
			else if ((lastType == FXLFILE_FILTER.FXL_FILTER_CATEGORY))
			{
				return GetPopulateFlagInCategory(listName.ToString());
			}
			else
			{
				return GetPopulateFlagInAll();
			}
		}

		/// <summary>
		/// Returns null when the "Populate" entry is missing or is not a BoolParam.
		/// </summary>
		public static BoolParam GetPopulateFlagInAll()
		{
			BoolParam param = null;
			Param p = null;

			if ((FavoriteCodes.TryGetValue("Populate", out p)))
			{
				param = (p as BoolParam);
			}
			else
			{
				param = null;
			}

			return param;
		}

		/// <summary>
		/// Key is the category name followed by FXL_SELECTED_FXL_CODE and then "Populate", matching
		/// LoadDynamicParams.
		/// </summary>
		public static BoolParam GetPopulateFlagInCategory(string categroyName)
		{
			BoolParam param = null;
			Param p = null;

			if ((FavoriteCodes.TryGetValue((categroyName + FxlFavoriteEditWorkflowArgs.FXL_SELECTED_FXL_CODE + "Populate"), out p)))
			{
				param = (p as BoolParam);
			}
			else
			{
				param = null;
			}

			return param;
		}

		/// <summary>
		/// Key is the group name followed by "Populate".
		/// </summary>
		public static BoolParam GetPopulateFlagInGroup(string groupName)
		{
			BoolParam param = null;
			Param p = null;

			if ((FavoriteCodes.TryGetValue((groupName + "Populate"), out p)))
			{
				param = (p as BoolParam);
			}
			else
			{
				param = null;
			}

			return param;
		}

		/// <summary>
		/// Any exception from the lookup is caught and the empty string is returned, including a
		/// missing key, an index outside 0 to 5, or a null param.
		/// </summary>
		public static NLSmartString GetFavoriteCodeInText(int i)
		{
			NLSmartString retStr = NLSmartString.Empty;

			try
			{
				NLSmartString groupName = FxlFavoriteEditWorkflowArgs.GetLastFavoriteGroup();

				if ((groupName.IsEmpty()))
				{
					groupName = FxlFavoriteEditWorkflowArgs.AllFxlGroup;
				}
				retStr = FxlFavoriteEditWorkflowArgs.GetFavoriteCode(FxlFavoriteEditWorkflowArgs.GetLastFavoriteType(), groupName.ToString(), i).Value;
			}
			catch
			{
			}

			return retStr;
		}

		/// <summary>
		/// Same lookup as GetFavoriteCodeInText but without the catch, so a missing key throws
		/// KeyNotFoundException from the indexer.
		/// </summary>
		public static StringParam GetFavoriteCode(int i)
		{
			NLSmartString groupName = FxlFavoriteEditWorkflowArgs.GetLastFavoriteGroup();

			if ((groupName.IsEmpty()))
			{
				groupName = FxlFavoriteEditWorkflowArgs.AllFxlGroup;
			}
			return FxlFavoriteEditWorkflowArgs.GetFavoriteCode(FxlFavoriteEditWorkflowArgs.GetLastFavoriteType(), groupName.ToString(), i);
		}

		/// <summary>
		/// Same dispatch rule as GetSelectedCode: anything other than group or category reads the
		/// All slots.
		/// </summary>
		public static StringParam GetFavoriteCode(FXLFILE_FILTER fxl_filter, string listName, int i)
		{
			switch (fxl_filter)
			{
				case FXLFILE_FILTER.FXL_FILTER_GROUP:
					return GetFavoriteCodeInGroup(listName, i);
				case FXLFILE_FILTER.FXL_FILTER_CATEGORY:
					return GetFavoriteCodeInCategory(listName, i);
				default:
					return GetFavoriteCodeInAll(i);
			}
		}

		/// <summary>
		/// Key is FXL_FAVORITE_CODE_SETTINGS followed by the index; an index outside 0 to 5 throws
		/// KeyNotFoundException.
		/// </summary>
		public static StringParam GetFavoriteCodeInAll(int i)
		{
			return (FavoriteCodes[(FxlFavoriteEditWorkflowArgs.FXL_FAVORITE_CODE_SETTINGS + i)] as StringParam);
		}

		/// <summary>
		/// Key is the category name, then FXL_FAVORITE_CODE_SETTINGS, then the index, for example
		/// "RoadsFxlFavoriteCodes2".
		/// </summary>
		public static StringParam GetFavoriteCodeInCategory(string categroyName, int i)
		{
			return (FavoriteCodes[(categroyName + FxlFavoriteEditWorkflowArgs.FXL_FAVORITE_CODE_SETTINGS + i)] as StringParam);
		}

		/// <summary>
		/// Same key pattern as categories; it throws if the group was not registered by
		/// LoadDynamicParams.
		/// </summary>
		public static StringParam GetFavoriteCodeInGroup(string groupName, int i)
		{
			return (FavoriteCodes[(groupName + FxlFavoriteEditWorkflowArgs.FXL_FAVORITE_CODE_SETTINGS + i)] as StringParam);
		}
	}
}
