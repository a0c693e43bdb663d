namespace DradaTro.Interactive.ThreeD
{
    /// <summary>
    /// Bitmask for PDE3DAgent.
    /// </summary>
    public enum ET3DWrapMouseButtonType : int
    {
        /// <summary>
        /// Bit values, so both buttons together give 0x0003.
        /// </summary>
        ET_3D_AGENT_MOUSE_BTN_LEFT = 0x0001,
        ET_3D_AGENT_MOUSE_BTN_RIGHT = 0x0002,
    }
}
