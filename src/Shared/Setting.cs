/*
 * Plain settings-list entry with an image, a label, an index and a Segue string.
 */
using System;

namespace sohAPPy.Shared
{
    public class Setting
    {
        public string Image { get; set; }
        public string Label { get; set; }
        public int Index { get; set; }
        public string Segue { get; set; }
    }
}
