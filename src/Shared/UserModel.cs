/*
 * An empty user type with no members, so it serializes to an empty JSON object.
 */
namespace sohAPPy.Shared
{
    public class UserModel
    {
        public UserModel()
        {
        }
    }
}
