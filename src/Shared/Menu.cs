/*
 * Nested menu tree: a Menu holds MenuDays, each day holds MenuGroups, each group holds MenuItems,
 * and each item points to one Recipe.
 */
using System;
using System.Collections.Generic;

namespace sohAPPy.Shared
{
    public class Menu
    {
        public int MenuId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// None of the lists here has an initializer, so each stays null until something assigns
        /// it.
        /// </summary>
        public List<MenuDay> MenuDays { get; set; }
    }
    public class MenuDay
    {
        public int MenuDayId { get; set; }
        public DateTime Date { get; set; }
        public List<MenuGroup> Groups { get; set; }

    }

    public class MenuGroup
    {
        public string Letter { get; set; }
        public string Name { get; set; }
        public List<MenuItem> MenuItems { get; set; }
    }

    public class MenuItem
    {
        public int MenuItemId { get; set; }
        public int Line { get; set; }
        public Recipe Recipe { get; set; }
    }
}
