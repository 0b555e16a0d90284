/*
 * Builds a survey page at run time and sends its answers. OnCreateView inflates the page,
 * SetupStyles finds the panels and wires the submit button, and LoadDataAsync fetches the survey
 * and adds one header plus one input per question. Each input is tagged with its question's
 * SurveyQuestionId. Submit later finds the inputs again through those tags and the stored
 * _feedbackDetails, so both methods walk the same question list. SetupStyles has to run first
 * because LoadDataAsync fills the panels it looks up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using HockeyApp.Android.Metrics;
using sohAPPy.Droid.Adapters;
using sohAPPy.Droid.Helpers;
using sohAPPy.Shared;

namespace sohAPPy.Droid.Fragments
{
    public class FeedbackFragment : BaseFragment
    {
        /// <summary>
        /// The survey last loaded; Submit reads its questions and SurveyId to build the response.
        /// </summary>
        SurveyModel _feedbackDetails;

        LinearLayout _llFeedbackQuestions;
        LinearLayout _llFeedbackStartPanel;
        RelativeLayout _llFeedbackCompletePanel;
        /// <summary>
        /// Holds only the text inputs, collected so the start panel's click handler can tell
        /// whether one of them has focus.
        /// </summary>
        List<AppCompatEditText> _generatedEditFields;

        TextView _tvFeedbackCompleteMessage;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            PageView = inflater.Inflate(Resource.Layout.page_feedback, container, false);

            MainContext.SupportActionBar.SetDisplayShowTitleEnabled(true);
            SetupStyles(PageView);

            LoadDataAsync();

            return PageView;
        }

        /// <summary>
        /// This is async void, so the caller returns the view at once and the questions are added
        /// when LoadSurvey completes. Without a connection it passes itself to
        /// ShowNoConnectionMessage and stops before the busy indicator is shown.
        /// </summary>
        async void LoadDataAsync()
        {
            // Show message to enable Internet
            if (MainContext.HasInternetConnection == false)
            {
                MainContext.ShowNoConnectionMessage(LoadDataAsync);
                return;
            }

            MainContext.ShowBusyIndicator(MainContext, "Loading questions...");

            _feedbackDetails = await DataManager.LoadSurvey();

            // A fresh list for each load, filled alongside the question rows below.
            _generatedEditFields = new List<AppCompatEditText>();
            LayoutInflater li = LayoutInflater.From(MainContext);

            // A null survey, a null question list or zero questions shows the complete panel with
            // a no-surveys message instead of the start panel.
            if (_feedbackDetails != null && _feedbackDetails.Questions != null && _feedbackDetails.Questions.Count > 0)
            {                
                foreach (SurveyQuestionModel question in _feedbackDetails.Questions)
                {
                    TextView textQuestionHeader = (TextView)li.Inflate(Resource.Layout.custom_feedback_question, null);
                    textQuestionHeader.Text = question.Text;
                    textQuestionHeader.Typeface = CustomFonts.RobotoRegular;

                    // Slider questions get a slider; any other type becomes a text field, and only
                    // the three text-area types change its line count.
                    if (question.Type == (int)SurveyService.SurveyQuestionType.Slider) // number from 1 to 10
                    {
                        LinearLayout layoutSeekBar = (LinearLayout)li.Inflate(Resource.Layout.custom_seekbar, null);

                        SeekBar seekbarQuestionValue = (SeekBar)li.Inflate(Resource.Layout.custom_question_seekbar, null);
                        TextView tvQuestionValue = (TextView)li.Inflate(Resource.Layout.custom_question_seekbar_value, null);
                        // The label starts at 5/10 and is rewritten on each progress change, so
                        // progress 7 shows "7/10". The seek bar's range and starting progress come
                        // from the inflated layout.
                        tvQuestionValue.Text = "5/10";
                        tvQuestionValue.Typeface = CustomFonts.RobotoMedium;

                        LinearLayout.LayoutParams seekbarParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                        seekbarParams.Weight = 1;
                        seekbarQuestionValue.LayoutParameters = seekbarParams;
                        // Submit finds this seek bar again by this tag, so question ids need to be
                        // distinct within a survey.
                        seekbarQuestionValue.Tag = question.SurveyQuestionId;
                        seekbarQuestionValue.ProgressChanged += (sender, e) => tvQuestionValue.Text = string.Format("{0}/10", seekbarQuestionValue.Progress);

                        LinearLayout.LayoutParams seekbarContainerParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                        // Puts 10 dp above and 35 dp below each input, converted to pixels by
                        // GetPixelsFromDP for the screen density.
                        seekbarContainerParams.SetMargins(0, GetPixelsFromDP(10), 0, GetPixelsFromDP(35));
                        layoutSeekBar.LayoutParameters = seekbarContainerParams;

                        layoutSeekBar.AddView(seekbarQuestionValue);
                        layoutSeekBar.AddView(tvQuestionValue);

                        _llFeedbackQuestions.AddView(textQuestionHeader);
                        _llFeedbackQuestions.AddView(layoutSeekBar);
                    }
                    else // string question               
                    {
                        LinearLayout.LayoutParams editTextParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                        editTextParams.SetMargins(0, GetPixelsFromDP(10), 0, GetPixelsFromDP(35));

                        AppCompatEditText editTextQuestion = (AppCompatEditText)li.Inflate(Resource.Layout.custom_question_edittext, null);
                        editTextQuestion.LayoutParameters = editTextParams;
                        // Uses the same tagging as the slider; Submit reads this field's Text
                        // under the question id.
                        editTextQuestion.Tag = question.SurveyQuestionId;
                        editTextQuestion.Click += delegate
                        {
                            editTextQuestion.RequestFocusFromTouch();
                        };

                        // A text question whose type matches none of these three keeps the
                        // layout's defaults.
                        if (question.Type == (int)SurveyService.SurveyQuestionType.OneRowTextArea) // one-line
                        {
                            editTextQuestion.SetSingleLine(true);
                        }
                        else if (question.Type == (int)SurveyService.SurveyQuestionType.TwoRowTextArea) // multiple-lines
                        {
                            editTextQuestion.SetMinLines(2);
                        }
                        else if (question.Type == (int)SurveyService.SurveyQuestionType.ThreeRowTextArea) // big block
                        {
                            editTextQuestion.SetMinLines(3);
                        }

                        _llFeedbackQuestions.AddView(textQuestionHeader);
                        _llFeedbackQuestions.AddView(editTextQuestion);
                        // Slider inputs are not added here, so the focus check only covers text
                        // fields.
                        _generatedEditFields.Add(editTextQuestion);
                    }
                }

                // The start panel is shown only after all rows are added.
                _llFeedbackStartPanel.Visibility = ViewStates.Visible;
            }
            else
            {
                _tvFeedbackCompleteMessage.Text = "There are no surveys available at the moment.";
                _llFeedbackCompletePanel.Visibility = ViewStates.Visible;
            }

            // Both branches reach this line after the survey arrives.
            MainContext.HideBusyIndicator();
        }

        /// <summary>
        /// Must run before the survey loads: it binds the panel fields that LoadDataAsync and
        /// Submit use, and attaches SubmitFeedback to the button.
        /// </summary>
        void SetupStyles(View view)
        {
            Button btnSubmitFeedback = view.FindViewById<Button>(Resource.Id.btnSubmitFeedback);
            btnSubmitFeedback.Typeface = CustomFonts.RobotoMedium;
            btnSubmitFeedback.Click += SubmitFeedback;

            _llFeedbackStartPanel = view.FindViewById<LinearLayout>(Resource.Id.llFeedbackStartPanel);
            _llFeedbackCompletePanel = view.FindViewById<RelativeLayout>(Resource.Id.llFeedbackComplete);
            _llFeedbackQuestions = view.FindViewById<LinearLayout>(Resource.Id.llFeedbackQuestions);

            // Tapping the panel hides the keyboard if a text field has focus, and moves focus to
            // the submit button so the field gives it up.
            _llFeedbackStartPanel.Click += (sender, e) =>
            {
                // Remove keyboard
                if (_generatedEditFields.Any(x => x.HasFocus))
                {
                    // Hiding soft input needs the window token, which is null while the panel is
                    // not attached to a window.
                    if (_llFeedbackStartPanel.WindowToken != null)
                    {
                        InputMethodManager imm = (InputMethodManager)MainContext.GetSystemService(Android.Content.Context.InputMethodService);
                        imm.HideSoftInputFromWindow(_llFeedbackStartPanel.WindowToken, HideSoftInputFlags.NotAlways);
                    }
                    btnSubmitFeedback.RequestFocusFromTouch();
                }
            };

            // The same text view shows both the no-surveys message and the thank-you message.
            _tvFeedbackCompleteMessage = view.FindViewById<TextView>(Resource.Id.tvMenuMessage);
            _tvFeedbackCompleteMessage.Typeface = CustomFonts.RobotoRegular;
        }

        void SubmitFeedback(object sender, EventArgs e)
        {
            // Submit is async and not awaited, so the keyboard hides before sending finishes; the
            // event is tracked once the answers were sent.
            Submit();

            // Prevent the keyboard from opening after submit 
            if (_llFeedbackStartPanel.WindowToken != null)
            {
                InputMethodManager imm = (InputMethodManager)MainContext.GetSystemService(Android.Content.Context.InputMethodService);
                imm.HideSoftInputFromWindow(_llFeedbackStartPanel.WindowToken, HideSoftInputFlags.NotAlways);
            }
        }

        /// <summary>
        /// Builds one response per question in list order, reading each answer from the view tagged
        /// with its id: a slider's Progress goes to ResponseInt and a text field's Text to
        /// ResponseString. Like LoadDataAsync, it hands itself to ShowNoConnectionMessage when
        /// offline.
        /// </summary>
        async void Submit()
        {
            // Show message to enable Internet
            if (MainContext.HasInternetConnection == false)
            {
                MainContext.ShowNoConnectionMessage(Submit);
                return;
            }

            // With no questions, nothing is sent and the page stays as it is.
            if (_feedbackDetails.Questions != null && _feedbackDetails.Questions.Count > 0)
            {
                SurveyResponseModel surveyResponseData = new SurveyResponseModel();
                surveyResponseData.SurveyId = _feedbackDetails.SurveyId;
                surveyResponseData.QuestionResponses = new List<SurveyQuestionResponseModel>();

                foreach (SurveyQuestionModel question in _feedbackDetails.Questions)
                {
                    SurveyQuestionResponseModel questionResponse = new SurveyQuestionResponseModel();
                    questionResponse.SurveyQuestionId = question.SurveyQuestionId;

                    if (question.Type == (int)SurveyService.SurveyQuestionType.Slider)
                    {
                        SeekBar seekBarInput = PageView.FindViewWithTag(question.SurveyQuestionId) as SeekBar;
                        questionResponse.ResponseInt = seekBarInput.Progress;
                    }
                    else
                    {
                        AppCompatEditText editTextInput = PageView.FindViewWithTag(question.SurveyQuestionId) as AppCompatEditText;
                        questionResponse.ResponseString = editTextInput.Text;
                    }

                    surveyResponseData.QuestionResponses.Add(questionResponse);
                }

                // The busy indicator covers only the network call, not the building of the
                // response.
                MainContext.ShowBusyIndicator(MainContext, "Sending feedback...");
                var sent = await DataManager.SubmitSurvey(surveyResponseData);
                MainContext.HideBusyIndicator();

                // The answers stay on screen to be sent again.
                if (!sent)
                {
                    MainContext.ShowToastMessage(MainContext, Constants.ERROR_MSG, Android.Widget.ToastLength.Short);
                    return;
                }

                // On success the event is tracked, a toast is shown, and the start panel is
                // swapped for the complete panel with a thank-you text.
                MetricsManager.TrackEvent("Feedback Sent");

                MainContext.ShowToastMessage(MainContext, "Successfully sent", Android.Widget.ToastLength.Short);
                _tvFeedbackCompleteMessage.Text = "Thank you for your feedback";
                _llFeedbackStartPanel.Visibility = ViewStates.Gone;
                _llFeedbackCompletePanel.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Truncates dp times the screen density to whole pixels, e.g. 35 dp at density 2.625 is
        /// 91.875, giving 91.
        /// </summary>
        int GetPixelsFromDP(int dp)
        {
            global::Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
            int res = (int)(dp * metrics.Density);

            return res;
        }
    }
}
