/*
 * Coordinates stored as decimals; Distance is nullable, so it may be absent.
 */
namespace sohAPPy.Shared
{
    public class Location
    {
        public decimal Longitude { get; set; }
        public decimal Latitude { get; set; }
        public decimal? Distance { get; set; }
    }
}
