/*
 * Two image strings, Url and Base64, nested in School.
 */
namespace sohAPPy.Shared
{
    public class Photo
    {
        public string Url { get; set; }
        public string Base64 { get; set; }
    }
}
