namespace MachineManager.Models
{
    /// <summary>
    /// The plug-in a machine-plug-in link points at, held by
    /// Base.MachineBrowserPlugins.BrowserPlugin. The records read none of its members.
    /// </summary>
    public class BrowserPlugins
    {
    }
}
