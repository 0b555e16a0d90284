/*
 * Flattens parallel arrays of section titles and dish lists into a single ItemHolder list for a
 * pinned-header list, with each section header followed by its dishes.
 */
using System.Collections.Generic;
using sohAPPy.Shared;

namespace sohAPPy.Droid.Adapters
{
	public class GroupedMenuDayAdapter
	{
		public string[] sections { get; set; }
		public List<MenuItem>[] DishList { get; set; }

		private List<ItemHolder> _dataItems = new List<ItemHolder>();

		public GroupedMenuDayAdapter (string[] sections, List<MenuItem>[] DishList)
		{
			// Array Clone is shallow: the arrays are copied, but the dish lists inside them are
			// shared. DishList needs at least as many entries as sections.
			this.sections = (string[])sections.Clone ();
			this.DishList = (List<MenuItem>[])DishList.Clone ();
		}

		public List<ItemHolder> GetData ()
		{
			_dataItems = new List<ItemHolder> ();
			int sectionPosition = 0, listPosition = 0;

			for (int i = 0; i < sections.Length; i++)
			{
				var section = new ItemHolder ();
				section.SectionPosition = sectionPosition;
				// Headers take the running counter before it resets. With two dishes in the first
				// section, the second header gets ListPosition 2, while dishes always restart at
				// 0.
				section.ListPosition = listPosition++;
				section.IsSection = true;
				section.Title = sections [i];
				_dataItems.Add (section);

				listPosition = 0;

				for (int j = 0; j < DishList [i].Count; j++)
				{	
					var item = new ItemHolder ();
					item.SectionPosition = sectionPosition;
					item.ListPosition = listPosition++;
					item.Title = "";
					item.MenuItem = DishList [i] [j];
					_dataItems.Add (item);
				}

				sectionPosition++;
			}
				
			return _dataItems;
		}
	}

}
