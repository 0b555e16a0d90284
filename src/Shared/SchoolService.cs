/*
 * Reads school data from the API with GET requests: the full school list, schools near a position,
 * a school's step ranking and its step stats. Each method builds a URL from Constants.ApiUrl and
 * awaits GetAsync. It then checks IsSuccessed, and either deserializes the reply or logs
 * ErrorMessage and returns null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace sohAPPy.Shared
{
    public class SchoolService : BaseService
    {
        public async Task<List<School>> LoadAllSchools()
        {
            var url = Constants.ApiUrl + "school/all";
            var result = await GetAsync(url);

            if (IsSuccessed)
            {
                return JsonConvert.DeserializeObject<List<School>>(result);
            }
            System.Console.WriteLine("LoadAllSchools Api call Failed : " + ErrorMessage);
            return null;
        }

        public async Task<List<Rank>> LoadSchoolSteps(int SchoolId)
        {
            var url = Constants.ApiUrl + "steps/schoolSteps/" + SchoolId;
            var result = await GetAsync(url);

            if (IsSuccessed)
            {
                var ranks = JsonConvert.DeserializeObject<List<RankListModel>>(result);

                // An empty or null ranking returns null rather than an empty list, so callers
                // cannot tell "no data" apart from a failed call.
                if (ranks != null && ranks.Count > 0)
                {
                    // Place comes from list position, so the server's order is the ranking: the
                    // third entry gets Place 3. Label is left unset.
                    return ranks.Select((RankListModel s, int i) => new Rank { Id = s.ChildUserId, Place = i + 1, Steps = s.TotalNumberOfSteps }).ToList();
                }
                else
                    return null;
            }
            System.Console.WriteLine("LoadSchoolSteps Api call Failed : " + ErrorMessage);
            return null;
        }

        public async Task<SchoolStepsState> LoadSchoolStats(int SchoolId)
        {
            var url = Constants.ApiUrl + "steps/schoolStats/" + SchoolId;
            var result = await GetAsync(url);

            if (IsSuccessed)
            {
                return JsonConvert.DeserializeObject<SchoolStepsState>(result);
            }
            System.Console.WriteLine("LoadSchoolStats Api call Failed : " + ErrorMessage);
            return null;
        }

        public async Task<List<School>> LoadSchoolsForPosition(string lat, string lon)
        {
            // The coordinate strings are joined into the query exactly as passed in.
            var url = Constants.ApiUrl + "school/location?latitude=" + lat + "&longitude=" + lon;
            var result = await GetAsync(url);

            if (IsSuccessed)
            {
                return JsonConvert.DeserializeObject<List<School>>(result);
            }
            System.Console.WriteLine("LoadAllSchools Api call Failed : " + ErrorMessage);
            return null;
        }
    }
}
