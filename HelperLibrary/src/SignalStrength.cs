/*
 * Signal quality levels, ordered from NoSignal (0) up to Excellent (4).
 */
namespace HelperLibrary
{
    public enum SignalStrength
    {
        NoSignal = 0,
        Poor,
        Fair,
        Good,
        Excellent
    }
}
