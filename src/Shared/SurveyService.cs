/*
 * Loads a survey by type and submits answers through BaseService requests on Constants.ApiUrl.
 * Callers learn of a failure only through a null survey or a false result.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace sohAPPy.Shared
{
    public class SurveyService : BaseService
    {
        public async Task<SurveyModel> LoadSurvey(SurveyType type)
        {
            // The enum is sent as its number: Child is 0 and Parent is 1, because SurveyType
            // assigns no explicit values.
            var url = Constants.ApiUrl + "survey?surveyType=" + (int)type;
            var result = await GetAsync(url);

            if (IsSuccessed)
            {
                return JsonConvert.DeserializeObject<SurveyModel>(result);
            }

            return null;
        }

        /// <summary>
        /// True when the answers were received.
        /// </summary>
        public async Task<bool> SubmitSurvey(SurveyResponseModel response)
        {
            var json = JsonConvert.SerializeObject(response);
            // Writes the full answer JSON to the console before sending it.
            Console.WriteLine(json);
            var httpContent = new StringContent(json, Encoding.UTF8, "application/json");
            var url = Constants.ApiUrl + "survey/1";
            await PostAsync(url, httpContent);
            return IsSuccessed;
        }

        public enum SurveyQuestionType
        {
            /// <summary>
            /// Values start at 1, so 0 is not a named question type.
            /// </summary>
            Slider = 1,
            OneRowTextArea = 2,
            TwoRowTextArea = 3,
            ThreeRowTextArea = 4,
        }

        public enum SurveyType
        {
            Child,
            Parent
        }
    }

}
