/*
 * A property bag whose members mirror the standard JSON Web Token claim names (exp, nbf, iss, aud,
 * iat) plus custom extension_ claims, so a JSON deserializer can fill it by matching names.
 */
namespace sohAPPy.Shared
{
    public class ADUserModel
    {
        public int exp { get; set; }
        public int nbf { get; set; }
        public string ver { get; set; }
        public string iss { get; set; }
        public string acr { get; set; }
        public string sub { get; set; }
        public string aud { get; set; }
        public string nonce { get; set; }
        public int iat { get; set; }
        public int auth_time { get; set; }
        public string oid { get; set; }
        public string given_name { get; set; }
        public string family_name { get; set; }
        public string extension_Phone { get; set; }
        public string extension_Gender { get; set; }
        public string extension_Month { get; set; }
        public string extension_Day { get; set; }
        /// <summary>
        /// This is the only array member; every other claim holds a single value.
        /// </summary>
        public string[] emails { get; set; }
    }
}
