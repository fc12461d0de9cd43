namespace MachineManager.Models
{
    /// <summary>
    /// The user a machine belongs to, held by Base.Machines.User. The records read none of its
    /// members.
    /// </summary>
    public class Users
    {
    }
}
