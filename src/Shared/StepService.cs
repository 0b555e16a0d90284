/*
 * Calls two backend GET endpoints under Constants.ApiUrl and reads only the success flag and error
 * message inherited from BaseService, never the response body; RegisterStudent turns that flag
 * into 1 or 0.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace sohAPPy.Shared
{
	public class StepService : BaseService
	{
        public async Task LogStudentSteps(int UserId, int SchoolId, int StepCount)
        {
            // Values go into the path in order, for example ApiUrl + "steps/logSteps/7/3/1200" for
            // user 7, school 3 and 1200 steps.
            var url = Constants.ApiUrl + "steps/logSteps/" + UserId + "/" + SchoolId + "/" + StepCount;
            await GetAsync(url);
            if (!IsSuccessed)
                System.Console.WriteLine("LogStudentSteps Api call Failed : " + ErrorMessage); 
        }

        public async Task<int> RegisterStudent(string DeviceId)
        {
            var url = Constants.ApiUrl + "childUser/" + DeviceId;
            await GetAsync(url);
            if (IsSuccessed)
            {
                return 1;
            }
            System.Console.WriteLine("RegisterStudent Api call Failed : " + ErrorMessage);
            return 0;
        }
    }
}
