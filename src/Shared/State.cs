/*
 * Plain state record: id, name and abbreviation, nested in School.
 */
namespace sohAPPy.Shared
{
    public class State
    {
        public int StateId { get; set; }
        public string Name { get; set; }
        public string Abbreviation { get; set; }
    }
}
