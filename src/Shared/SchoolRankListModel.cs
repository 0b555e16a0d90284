/*
 * One school's row in a step ranking: its place, id, name and total steps.
 */
namespace sohAPPy.Shared
{
	public class SchoolRankListModel
	{
        public int PlaceNumber { get; set; }
        public int SchoolId { get; set; }
        public int TotalNumberOfSteps { get; set; }
        public string SchoolName { get; set; }
    }
}
