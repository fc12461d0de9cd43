namespace MachineManager.Models
{
    /// <summary>
    /// The font a machine-font link points at, held by Base.MachineFonts.Font. The records read
    /// none of its members.
    /// </summary>
    public class Fonts
    {
    }
}
