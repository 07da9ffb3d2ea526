/*
 * Named choices 0 to 2 for how the status bar is treated.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2,
    }
}
