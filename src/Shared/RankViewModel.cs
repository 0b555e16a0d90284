using System.Collections.Generic;

namespace sohAPPy.Shared
{
    //We create this modpel to simplify the display of users rank in the app
    public class RankViewModel
    {
        public RankViewModel()
        {
        }

        //rank title (if user, or school, or school district)
        public string Title { get; set; }
        //rank list
        public List<Rank> RankList { get; set; }
        //Users current step state (total steps, place in the district, place in the country)
        public UserStepsState CurrentUserState { get; set; }
        //School current step state (total steps, place in the district, place in the country)
        public SchoolStepsState CurrentSchoolState { get; set; }
        //How to display the whole rank list
        public RankState State { get; set; }
    }
}
