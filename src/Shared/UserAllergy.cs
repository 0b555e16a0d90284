/*
 * One allergy entry: id, name, icon and a Have flag for the user.
 */
namespace sohAPPy.Shared
{
    public class UserAllergy
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Have { get; set; }
        public string Icon { get; set; }
    }
}
