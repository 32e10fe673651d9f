namespace Jalterex.Gps
{
    /// <summary>
    /// Position with latitude, longitude, whole-number altitude and a user value of any type.
    /// </summary>
    public interface IGpsLocation
    {
        double Lat { get; set; }
        double Long { get; set; }
        int Alt { get; set; }
        object Tag { get; set; }
    }
}
