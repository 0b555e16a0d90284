/*
 * Central string values: user-facing error messages, the base endpoints the services build their
 * request URLs from, and font names.
 */
namespace sohAPPy.Shared
{
    public static class Constants
    {
        //error messages 
        public const string ERROR_MSG_NEED_REAUTH = "You need to login again.";
        public const string ERROR_MSG_RESOURCE_NOT_FOUND = "Resource Not Found";
        public const string ERROR_MSG_BAD_REQUEST = "Bad Request";

        public const string ERROR_MSG_NO_INTERNET = "Internet connection was lost...";
        public const string ERROR_MSG_MISSING_APPKEY = "Missing api key";
        public const string ERROR_MSG_MISSING_INSTALLATION_ID = "Missing installation id";
        public const string ERROR_MSG_MISSING_VERSION = "Missing app version";
        public const string ERROR_MSG = "Something went wrong";
        /// <summary>
        /// SETTINGS_URL, ApiUrl and InsightsUrl are static fields rather than const, so they can be
        /// reassigned at run time, unlike the messages and font names.
        /// </summary>
        public static string SETTINGS_URL = "https://settings.example/api/settings/Prod";
        /// <summary>
        /// Must end with a slash, because services append relative paths such as "menu/schools" by
        /// plain string concatenation.
        /// </summary>
        public static string ApiUrl = "https://api.example/api/";
        /// <summary>
        /// Where EventManager posts its usage events.
        /// </summary>
        public static string InsightsUrl = "https://app.example/api/insightlogs";

        public const string HELVETICA_MEDIUM = "HelveticaNeueLTPro-Md";
        public const string HELVETICA_ROMAN = "HelveticaNeueLTPro-Roman";
        public const string HELVETICA_BOLD = "HelveticaNeueLTPro-Bd";
        public const string HELVETICA_LIGHT = "HelveticaNeueLTPro-Lt";
        public const string HELVETICA_ULTRA = "HelveticaNeueLTPro-UltLt";
    }
}
