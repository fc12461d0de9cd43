namespace MachineManager.Models
{
    /// <summary>
    /// OS image record as callers use it; all fields and notifications come from
    /// Base.MachineImages.
    /// </summary>
    public class MachineImages : Base.MachineImages
    {
    }
}
