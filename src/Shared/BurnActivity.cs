/*
 * Plain data classes: an activity with a seconds-per-calorie rate and on/off image names, and
 * Rank, which SchoolService.LoadSchoolSteps fills without setting Label.
 */
namespace sohAPPy.Shared
{
    public class BurnActivity
    {
        public int Id { get; set; }
        public string Activity { get; set; }
        public double SecPerCalory { get; set; }
        public string ImageOn { get; set; }
        public string ImageOff { get; set; }
    }

    public class Rank
    {
        public int Id { get; set; }
        public int Steps { get; set; }
        public int Place { get; set; }
        public string Label { get; set; }
    }
}
