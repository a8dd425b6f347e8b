/*
 * Jog sends Clockwise as a negative velocity and CounterClockwise unchanged.
 */
namespace ClearPathManager.Enums
{
    public enum MotorDirection
    {
        Clockwise = 0,
        CounterClockwise,

    }
}
