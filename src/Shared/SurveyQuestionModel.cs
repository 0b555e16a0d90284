/*
 * One survey question and one answer, linked by SurveyQuestionId; ResponseInt is nullable, so an
 * answer may carry only ResponseString.
 */
using System;

namespace sohAPPy.Shared
{
    public class SurveyQuestionModel
    {
        public bool CountIn { get; set; }
        public string Text { get; set; }
        public int Order { get; set; }
        public int SurveyQuestionId { get; set; }
        public int Type { get; set; }
    }

    public class SurveyQuestionResponseModel
    {
        public int? ResponseInt { get; set; }
        public string ResponseString { get; set; }
        public int SurveyQuestionId { get; set; }
    }
}
