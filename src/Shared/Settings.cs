/*
 * Typed static accessors over the key-value store from Plugin.Settings' CrossSettings.Current:
 * each getter reads its own string key with a typed default, and each setter writes the value back
 * with AddOrUpdateValue. Nothing is cached here, so each read goes to the store and sees the last
 * write made through it. The key constants are the stored identifiers, so renaming one leaves
 * previously saved values unreachable under the new key. Defaults are empty strings, 0 or false,
 * except SchoolResetInProgress and PushMenu, which default to true.
 */
using Plugin.Settings.Abstractions;
using sohAPPy.Shared;

namespace sohAPPy.Shared
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Resolved on every access instead of kept in a field, so all properties use whatever
        /// CrossSettings.Current returns at that moment.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return Plugin.Settings.CrossSettings.Current;
            }
        }

        #region Setting Constants

        /// <summary>
        /// Every key below is distinct; two properties sharing a key would read and overwrite each
        /// other's value.
        /// </summary>
        private const string SettingsUserKey = "User Key";
        /// <summary>
        /// Default returned by UserKey when nothing is stored; it is an empty string, the same
        /// default the other string settings use.
        /// </summary>
        private readonly static string SettingsDefaultUserKey = string.Empty;

        /// <summary>
        /// Key strings are used exactly as written, spaces included.
        /// </summary>
        private const string SettingsUserKeyStored = "User Key saved remotely";
        private const string SettingsPushMenu = "push when menu";
        private const string SettingsMenuCacheMinutes = "menu cache time";
        private const string SettingsLastFeedback = "last feedback";
        private const string SettingsBackClick = "Back click";
        private const string SettingsShouldOpenRecipeDetails = "open recipe details";
        private const string SettingsLaunchAfterLoad = "notification to launch on tablecontroller load";
        private const string SettingsOpenSettingAfterLoad = "settings should open section";
        private const string SettingsLocationStatus = "settings location status";

        private const string SettingsADUser = "settings ADUser";
        private const string SettingsEncryptedUser = "settings encrypted user";
        private const string SettingsStartWithTab = "start tab";
        private const string SettingsShouldLaunchPasswordRecovery = "open pass recovery";

        private const string SettingsUserIsParent = "user is parent";
        private const string SettingsUserName = "user name";
        private const string SettingsUserChildCount = "user child count";
        private const string SettingsUserEmail = "user email";
        private const string SettingsRegistrationCompleted = "user register";

        private const string SettingsUserSchools = "user schools";
        private const string SettingsUserAllergies = "user allergies";
        private const string SettingsNutritionExpanded = "is expanded";

        //check disclaimer
        private const string SettingsDisclaimerAccepted = "disclaimer accepted";

        //trigger data clear after school change for child
        //since I will be using single child user instance
        private const string SettingsSchoolResetInProgress = "child school change";

        /// <summary>
        /// EventManager.TrackAppLaunch writes a new GUID under this key, and BuildInsightLog reads
        /// it into every event.
        /// </summary>
        private const string SettingsStatsSessionId = "Session Id";
        private const string SettingsStatsLongitude = "Longitude";
        private const string SettingsStatsLatitude = "Latitude";

        /// <summary>
        /// Token and token age use separate keys, so writing one leaves the other untouched.
        /// </summary>
        private const string SettingsUserAuthTokenAge = "User token age";
        private const string SettingsUserAuthToken = "User token";
        private const string SettingsAppKey = "app key";
        private const string SettingsInstallationId = "installation id";
        private const string SettingsVersion = "version info";
        private const string SettingsUserObjectId = "azure user object id";
        private const string SettingsSyncStepsCount = "total user steps count";
        private const string SettingsSessionStepsCount = "session user steps count";
        private const string SettingsStepsState = "steps state";
        private const string SettingsStudentId = "student id for step count";

        private const string SettingsLastSyncDateString = "date string";

        //B2c 
        private const string SettingsB2CApplicationClientId = "ApplicationClientId";
        private const string SettingsB2CDirectoryDomain = "DirectoryDomain";
        private const string SettingsB2CPasswordRecoveryPolicy = "PasswordRecoveryPolicy";
        private const string SettingsB2CRedirectUrl = "RedirectUrl";
        private const string SettingsB2CSignPolicy = "SignPolicy";
        #endregion
        /// <summary>
        /// Stored as a string, so any conversion to a time or a number is left to callers; unset
        /// reads as empty.
        /// </summary>
        public static string UserAuthTokenAge
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsUserAuthTokenAge, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsUserAuthTokenAge, value);
            }
        }

        /// <summary>
        /// An unset value reads as an empty string, not null.
        /// </summary>
        public static string UserAuthToken
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsUserAuthToken, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsUserAuthToken, value);
            }
        }

        /// <summary>
        /// Same pattern as the other string settings: empty default, and each assignment overwrites
        /// the stored value at once.
        /// </summary>
        public static string AppKey
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsAppKey, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsAppKey, value);
            }
        }

        /// <summary>
        /// Separate from the static EventManager.InstallationId field, which is what analytics logs
        /// carry; BuildInsightLog does not read this property.
        /// </summary>
        public static string InstallationId
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsInstallationId, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsInstallationId, value);
            }
        }


        /// <summary>
        /// Unrelated to EventManager.GetVersion, which reads the OS build fields on each call
        /// instead of using this stored value.
        /// </summary>
        public static string Version
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsVersion, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsVersion, value);
            }
        }

        /// <summary>
        /// Copied into each analytics event by EventManager.BuildInsightLog as UserObjectId.
        /// </summary>
        public static string UserObjectId
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsUserObjectId, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsUserObjectId, value);
            }
        }

        /// <summary>
        /// Coordinates are kept as strings; BuildInsightLog does not copy them, so
        /// InsightLog.Latitude and Longitude stay null unless a caller fills them.
        /// </summary>
        public static string StatsLatitude
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsStatsLatitude, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsStatsLatitude, value);
            }
        }

        /// <summary>
        /// The setter writes immediately; there is no batching, so each assignment is one store
        /// write.
        /// </summary>
        public static string StatsLongitude
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsStatsLongitude, string.Empty);
            }
            set
            {

                AppSettings.AddOrUpdateValue<string>(SettingsStatsLongitude, value);
            }
        }

        /// <summary>
        /// Empty until something such as EventManager.TrackAppLaunch assigns it; events built
        /// before then carry an empty session id.
        /// </summary>
        public static string StatsSessionId
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsStatsSessionId, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsStatsSessionId, value);
            }
        }

        /// <summary>
        /// Defaults to true, so a store with no value under this key reports a reset in progress
        /// until false is written.
        /// </summary>
        public static bool SchoolResetInProgress
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsSchoolResetInProgress, true);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsSchoolResetInProgress, value);
            }
        }

        /// <summary>
        /// False when unset; as with the other bools, an unset key and an explicit false cannot be
        /// told apart.
        /// </summary>
        public static bool NutritionExpanded
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsNutritionExpanded, false);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsNutritionExpanded, value);
            }
        }

        /// <summary>
        /// Reads false until set to true; it is not derived from any other setting.
        /// </summary>
        public static bool RegistrationCompleted
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsRegistrationCompleted, false);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsRegistrationCompleted, value);
            }
        }

        /// <summary>
        /// Kept as one string whose format is set by the code that writes it; the empty default
        /// means nothing is stored.
        /// </summary>
        public static string UserSchools
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsUserSchools, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsUserSchools, value);
            }
        }


        /// <summary>
        /// Stored as one string with an empty default; Allergic reads allergies through
        /// DataManager, not from this property directly.
        /// </summary>
        public static string UserAllergies
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsUserAllergies, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsUserAllergies, value);
            }
        }

        /// <summary>
        /// Bool with default false; setting it does not update UserChildCount or any other setting.
        /// </summary>
        public static bool UserIsParent
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsUserIsParent, false);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsUserIsParent, value);
            }
        }

        /// <summary>
        /// Plain string; no trimming or validation is applied before it is stored.
        /// </summary>
        public static string UserName
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsUserName, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsUserName, value);
            }
        }

        /// <summary>
        /// Int settings return 0 when unset, so a stored 0 and a missing value look the same to
        /// callers.
        /// </summary>
        public static int UserChildCount
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsUserChildCount, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsUserChildCount, value);
            }
        }

        /// <summary>
        /// Stored as given, with an empty string as the unset value.
        /// </summary>
        public static string UserEmail
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsUserEmail, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsUserEmail, value);
            }
        }

        public static bool DisclaimerAccepted
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsDisclaimerAccepted, false);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsDisclaimerAccepted, value);
            }
        }
        /// <summary>
        /// An int with default 0; the setter stores any value, negatives included, without checks.
        /// </summary>
        public static int BackClick
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsBackClick, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsBackClick, value);
            }
        }
        /// <summary>
        /// Int with default 0, stored and returned unchanged.
        /// </summary>
        public static int LastFeedback
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsLastFeedback, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsLastFeedback, value);
            }
        }

        /// <summary>
        /// Returns 0 when unset; this class applies no minimum, so callers that read it as a
        /// duration get 0 minutes.
        /// </summary>
        public static int MenuCacheMinutes
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsMenuCacheMinutes, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsMenuCacheMinutes, value);
            }
        }

        /// <summary>
        /// Falls back to SettingsDefaultUserKey, which is empty, when nothing is stored.
        /// </summary>
        public static string UserKey
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsUserKey, SettingsDefaultUserKey);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsUserKey, value);
            }
        }

        /// <summary>
        /// Independent flag; writing UserKey does not change it, so the two can disagree.
        /// </summary>
        public static bool UserKeyStored
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsUserKeyStored, false);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsUserKeyStored, value);
            }
        }

        /// <summary>
        /// One of two settings that default to true, so it reads true until false is stored.
        /// </summary>
        public static bool PushMenu
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsPushMenu, true);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsPushMenu, value);
            }
        }
        /// <summary>
        /// Bool flag defaulting to false; reading it does not clear it, so it stays set until false
        /// is written.
        /// </summary>
        public static bool ShouldOpenRecipeDetails
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsShouldOpenRecipeDetails, false);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsShouldOpenRecipeDetails, value);
            }
        }

        /// <summary>
        /// String with an empty default, so an empty result means either nothing was stored or an
        /// empty value was stored.
        /// </summary>
        public static string LaunchAfterLoad
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsLaunchAfterLoad, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsLaunchAfterLoad, value);
            }
        }

        /// <summary>
        /// Reading does not reset the value; it stays until a caller overwrites it.
        /// </summary>
        public static string OpenSettingAfterLoad
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsOpenSettingAfterLoad, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsOpenSettingAfterLoad, value);
            }
        }

        /// <summary>
        /// Int with default 0; the store keeps whatever int a caller writes, and there is no range
        /// check here.
        /// </summary>
        public static int LocationStatus
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsLocationStatus, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsLocationStatus, value);
            }
        }

        /// <summary>
        /// AD settings
        /// </summary>
        public static bool ADUser
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsADUser, false);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsADUser, value);
            }
        }
        /// <summary>
        /// Saved as given; this class does no encoding or decoding of its own on the value.
        /// </summary>
        public static string EncryptedUser
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsEncryptedUser, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsEncryptedUser, value);
            }
        }

        /// <summary>
        /// Defaults to 0 when unset; nothing here ties the value to an actual number of tabs.
        /// </summary>
        public static int StartWithTab
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsStartWithTab, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsStartWithTab, value);
            }
        }

        /// <summary>
        /// Like the other flags here, it keeps its value until overwritten; reading has no side
        /// effect.
        /// </summary>
        public static bool ShouldLaunchPasswordRecovery
        {
            get
            {
                return AppSettings.GetValueOrDefault<bool>(SettingsShouldLaunchPasswordRecovery, false);
            }
            set
            {
                AppSettings.AddOrUpdateValue<bool>(SettingsShouldLaunchPasswordRecovery, value);
            }
        }


        /// <summary>
        /// The date is kept as text, so its format is set by the code that writes and parses it,
        /// not here.
        /// </summary>
        public static string LastSyncDateString
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsLastSyncDateString, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsLastSyncDateString, value);
            }
        }

        /// <summary>
        /// Step totals are ints, so the store holds values up to int.MaxValue; both step counts
        /// read 0 when unset.
        /// </summary>
        public static int SyncStepsCount
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsSyncStepsCount, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsSyncStepsCount, value);
            }
        }

        /// <summary>
        /// Kept under its own key, apart from SyncStepsCount, so updating one count leaves the
        /// other as it was.
        /// </summary>
        public static int SessionStepsCount
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsSessionStepsCount, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsSessionStepsCount, value);
            }
        }

        /// <summary>
        /// An int state code with default 0; this class defines no meaning for any of the numbers.
        /// </summary>
        public static int StepsState
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsStepsState, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsStepsState, value);
            }
        }

        /// <summary>
        /// Reads 0 when unset, so 0 cannot be told apart from a missing id.
        /// </summary>
        public static int StudentId
        {
            get
            {
                return AppSettings.GetValueOrDefault<int>(SettingsStudentId, 0);
            }
            set
            {
                AppSettings.AddOrUpdateValue<int>(SettingsStudentId, value);
            }
        }


        //B2cValues
        public static string B2CApplicationClientId
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsB2CApplicationClientId, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsB2CApplicationClientId, value);
            }
        }


        /// <summary>
        /// The B2C values are plain strings with empty defaults; none is validated or combined
        /// here.
        /// </summary>
        public static string B2CDirectoryDomain
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsB2CDirectoryDomain, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsB2CDirectoryDomain, value);
            }
        }

        /// <summary>
        /// Empty string when unset, like every B2C value.
        /// </summary>
        public static string B2CPasswordRecoveryPolicy
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsB2CPasswordRecoveryPolicy, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsB2CPasswordRecoveryPolicy, value);
            }
        }

        /// <summary>
        /// Returned exactly as stored; the getter does no URI parsing.
        /// </summary>
        public static string B2CRedirectUrl
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsB2CRedirectUrl, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsB2CRedirectUrl, value);
            }
        }

        /// <summary>
        /// Last of the B2C values; like the rest, it is empty until written.
        /// </summary>
        public static string B2CSignPolicy
        {
            get
            {
                return AppSettings.GetValueOrDefault<string>(SettingsB2CSignPolicy, string.Empty);
            }
            set
            {
                AppSettings.AddOrUpdateValue<string>(SettingsB2CSignPolicy, value);
            }
        }
    }
}
