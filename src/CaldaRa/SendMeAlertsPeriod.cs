/*
 * Alert frequency choices backed by int values: weekly, monthly, never, or as soon as new items
 * are available.
 */
namespace CaldaRa
{
    public enum SendMeAlertsPeriod : int
    {
        Weekly = 1,
        Monthly = 2,
        Never = -1,
        AsNewAvailable = 0
    }
}
