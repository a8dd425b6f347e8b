/*
 * Selects which real-time status input bit GetInputState reads on a motor.
 */
namespace ClearPathManager.Enums
{
    public enum ClearPathInput
    {
        InputA = 0,
        InputB = 1,
    }
}
