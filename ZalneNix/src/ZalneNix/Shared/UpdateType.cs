/*
 * Three update levels: Critical is zero, NonCritical one, None two.
 */
namespace ZalneNix.Shared
{
    public enum UpdateType
    {
        Critical = 0,
        NonCritical = 1,
        None = 2
    }
}
