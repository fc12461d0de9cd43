namespace MachineManager.Models
{
    /// <summary>
    /// The country of a machine, held by Base.Machines.Country. The records read none of its
    /// members.
    /// </summary>
    public class Countries
    {
    }
}
