namespace MachineManager.Models
{
    /// <summary>
    /// The scale factor of a machine, held by Base.Machines.ScaleFactor. The records read none of
    /// its members.
    /// </summary>
    public class ScaleFactors
    {
    }
}
