namespace MachineManager.Models
{
    /// <summary>
    /// The wallpaper of a machine, held by Base.Machines.Wallpaper. The records read none of its
    /// members.
    /// </summary>
    public class Wallpapers
    {
    }
}
