namespace DradaTro.Interactive.ThreeD
{
    /// <summary>
    /// Bitmask for PDE3DAgent.
    /// </summary>
    public enum ET3DWrapMouseEventType : int
    {
        // Mouse Down
        ET_3D_AGENT_MOUSE_DOWN = 0x0001,
        // Mouse Up
        ET_3D_AGENT_MOUSE_UP = 0x0002,
        // Mouse Move
        ET_3D_AGENT_MOUSE_MOVE = 0x0004,
        // Mouse Over
        ET_3D_AGENT_MOUSE_OVER = 0x0008,
        // Mouse Out
        ET_3D_AGENT_MOUSE_OUT = 0x0010,
        // Mouse Hit
        ET_3D_AGENT_MOUSE_HIT = 0x0020,
    }
}
