namespace sFndCLIWrapper
{
    /// <summary>
    /// Node stop codes, read through the node-stop register views: bits 0-2 hold the stop style,
    /// bit 3 clears a latched stop, bit 4 latches the stop (e-stop) until it is cleared.
    /// </summary>
    public enum cliNodeStopCodes {
    STOP_TYPE_ABRUPT = 0,
    STOP_TYPE_RAMP = 1,
    ESTOP_MOVE = 0x11,
    }

    /// <summary>
    /// The style field of a node stop code, sign-extended from 3 bits, so values run from -4 to 3.
    /// </summary>
    public enum cliMGStopStyles {
    ABRUPT = 0,
    RAMP = 1,
    }
}
