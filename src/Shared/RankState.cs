/*
 * Names three rank states: User, District and Country.
 */
namespace sohAPPy.Shared
{
    public enum RankState
    {
        User,
        District,
        Country
    }
}
