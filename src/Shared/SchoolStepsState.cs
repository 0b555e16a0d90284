/*
 * Holds one school's step totals and standings: its place in the country and in its district, the
 * next places and the steps needed to reach them, and ranking rows for leading country schools and
 * for the district's schools. The district and next-place values are nullable, so they can be
 * absent.
 */
using System.Collections.Generic;

namespace sohAPPy.Shared
{
    public class SchoolStepsState
    {
        public int TotalSteps { get; set; }

        public School School { get; set; }

        public bool IsSchoolTheBestInTheCountry { get; set; }

        public int PlaceInTheCountry { get; set; }

        public int? StepsLeftForNextPlaceInTheCountry { get; set; }

        public int? NextPlaceInTheCountry { get; set; }

        public int? PlaceInTheDistrict { get; set; }

        public int? StepsLeftForTheNextPlaceInTheDistrict { get; set; }

        public int? NextPlaceInTheDistrict { get; set; }

        public List<SchoolRankListModel> TheBest50SchoolsInTheCountry { get; set; }

        public List<SchoolRankListModel> AllDistrictSchools { get; set; }
    }
}
