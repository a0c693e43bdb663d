/*
 * Defines four named video card options as a public enum.
 */
namespace PencamOnAir
{
    public enum enVideoCard
    {
        NVIDIA,
        QUICKSYNC,
        AMD,
        OPENH264
    }
}
