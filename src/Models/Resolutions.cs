namespace MachineManager.Models
{
    /// <summary>
    /// Screen resolution record as callers use it; all fields and notifications come from
    /// Base.Resolutions.
    /// </summary>
    public class Resolutions : Base.Resolutions
    {
    }
}
