/*
 * Plain district record with an id and a name, nested in School.
 */
namespace sohAPPy.Shared
{
    public class District
    {
        public int DistrictId { get; set; }
        public string Name { get; set; }
    }
}
