namespace MachineManager.Models
{
    /// <summary>
    /// The browser of a machine, held by Base.Machines.Browser. The records read none of its
    /// members.
    /// </summary>
    public class Browsers
    {
    }
}
