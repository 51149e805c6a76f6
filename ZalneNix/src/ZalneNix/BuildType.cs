/*
 * Three build variants: QA is zero, PROD is one, INT is two.
 */
namespace ZalneNix
{
    public enum BuildType
    {
        QA = 0,
        PROD = 1,
        INT = 2
    }
}
