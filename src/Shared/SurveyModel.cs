/*
 * A survey as loaded, and the answers sent back: SurveyModel lists its questions, and
 * SurveyResponseModel pairs a SurveyId with per-question responses.
 */
using System.Collections.Generic;

namespace sohAPPy.Shared
{
    public class SurveyModel
    {
        public bool Active { get; set; }
        public string Name { get; set; }
        public virtual List<SurveyQuestionModel> Questions { get; set; }
        public int SurveyId { get; set; }
        public int SurveyType { get; set; }
    }

    public class SurveyResponseModel
    {
        /// <summary>
        /// The context ids are nullable, so a response may leave out the food item, menu, outlet,
        /// school or user.
        /// </summary>
        public int? FoodItemId { get; set; }
        public int? MenuId { get; set; }
        public int? OutletId { get; set; }
        public int? SchoolId { get; set; }
        public virtual List<SurveyQuestionResponseModel> QuestionResponses { get; set; }
        public int SurveyId { get; set; }
        public int? UserId { get; set; }
    }
}
