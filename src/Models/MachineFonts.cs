namespace MachineManager.Models
{
    /// <summary>
    /// Machine-font link as callers use it; all fields and notifications come from
    /// Base.MachineFonts.
    /// </summary>
    public class MachineFonts : Base.MachineFonts
    {
    }
}
