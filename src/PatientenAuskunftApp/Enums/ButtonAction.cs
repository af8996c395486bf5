/*
 * Lists the four actions a button can be bound to.
 */
namespace PatientenAuskunftApp.Enums
{
    public enum ButtonAction
    {
        Scanner,
        Result,
        Start,
        Finish
    }
}
