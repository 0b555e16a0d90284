/*
 * Pairs one child user's id with that user's total step count.
 */
namespace sohAPPy.Shared
{
	public class RankListModel
	{
		public int ChildUserId { get; set; }
        public int TotalNumberOfSteps { get; set; }
	}
}
