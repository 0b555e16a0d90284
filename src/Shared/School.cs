/*
 * The school record and the per-school menu wrapper; School nests Group, Photo, Location, State
 * and District, and SchoolMenu is the element type that MenuService reads from the menu endpoint.
 */
using System.Collections.Generic;

namespace sohAPPy.Shared
{
    public class School
    {
        public int SchoolId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Activations and Grade are strings, not numbers.
        /// </summary>
        public string Activations { get; set; }
        public string Grade { get; set; }
        public Group Group { get; set; }
        public Photo Photo { get; set; }
        public Location Location { get; set; }
        public State State { get; set; }
        public District District { get; set; }
    }

    public class SchoolMenu
    {
        public int SchoolId { get; set; }
        public string Name { get; set; }
        public List<Menu> Menus { get; set; }
    }
}
