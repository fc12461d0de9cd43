namespace MachineManager.Models
{
    /// <summary>
    /// A user's machine as callers use it; all fields and notifications come from Base.Machines.
    /// </summary>
    public class Machines : Base.Machines
    {
    }
}
