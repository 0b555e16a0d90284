/*
 * One entry of the pinned-header menu list: a section header when IsSection is set, otherwise a
 * dish held in MenuItem.
 */
using PRAPinnedListView;
using sohAPPy.Shared;

namespace sohAPPy.Droid.Adapters
{
	public class ItemHolder : IHeaderModel
	{
		public bool IsSection { get; set; }
		public string Title { get; set; }
		public int SectionPosition { get; set; }
		public int ListPosition { get; set; }

		public MenuItem MenuItem { get; set; }
	}

}
