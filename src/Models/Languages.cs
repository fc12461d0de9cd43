namespace MachineManager.Models
{
    /// <summary>
    /// The language of an OS image, held by Base.MachineImages.Language. The records read none of
    /// its members.
    /// </summary>
    public class Languages
    {
    }
}
