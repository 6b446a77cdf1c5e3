/*
 * Lists four status colours; Green is zero, so it is the default value.
 */
namespace PerfectIt.DataTypes
{
    public enum TrafficLight
    {
        Green,
        Amber,
        Red,
        White
    }
}
