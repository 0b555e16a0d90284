/*
 * Plain group record; SchoolsCount arrives as a string, not a number.
 */
namespace sohAPPy.Shared
{
    public class Group
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public string SchoolsCount { get; set; }
    }
}
