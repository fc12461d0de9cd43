namespace MachineManager.Models
{
    /// <summary>
    /// Machine-plug-in link as callers use it; all fields and notifications come from
    /// Base.MachineBrowserPlugins.
    /// </summary>
    public class MachineBrowserPlugins : Base.MachineBrowserPlugins
    {
    }
}
