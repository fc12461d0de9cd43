/*
 * Holds one prebuilt PropertyChangedEventArgs for each property name the model records report.
 * Each instance is created once, when BI is first used, and kept in a static readonly field, so a
 * change of a given name can be raised with the same instance every time instead of allocating new
 * arguments. Each field's PropertyName comes from nameof of the field itself. Renaming a field
 * therefore renames the reported change, and listeners that compare the text, such as the tests,
 * would stop matching.
 */
using System.ComponentModel;

namespace MachineManager.Models.Base
{
    /// <summary>
    /// Shared change arguments for the records, one per property name. nameof keeps each field's
    /// PropertyName exactly the name of the property it stands for.
    /// </summary>
    public static class BI
    {
        /// <summary>
        /// One instance serves the id of machines, images, resolutions, both link records and
        /// packages alike, so PropertyName alone never tells which record changed; a listener has
        /// to look at sender.
        /// </summary>
        public static readonly PropertyChangedEventArgs id = new PropertyChangedEventArgs(nameof(id));
        public static readonly PropertyChangedEventArgs machine_id = new PropertyChangedEventArgs(nameof(machine_id));
        public static readonly PropertyChangedEventArgs browser_plugin_id = new PropertyChangedEventArgs(nameof(browser_plugin_id));
        public static readonly PropertyChangedEventArgs BrowserPlugin = new PropertyChangedEventArgs(nameof(BrowserPlugin));
        /// <summary>
        /// The link records' single machine reference. It differs from the Machines list name below
        /// only by the trailing s, so choosing the wrong field would report a different property.
        /// </summary>
        public static readonly PropertyChangedEventArgs Machine = new PropertyChangedEventArgs(nameof(Machine));
        public static readonly PropertyChangedEventArgs font_id = new PropertyChangedEventArgs(nameof(font_id));
        public static readonly PropertyChangedEventArgs Font = new PropertyChangedEventArgs(nameof(Font));
        /// <summary>
        /// Shared by machines, images and packages; the tests treat a rename that only changes
        /// letter case as a change under this name.
        /// </summary>
        public static readonly PropertyChangedEventArgs name = new PropertyChangedEventArgs(nameof(name));
        public static readonly PropertyChangedEventArgs file_name = new PropertyChangedEventArgs(nameof(file_name));
        public static readonly PropertyChangedEventArgs os_type_id = new PropertyChangedEventArgs(nameof(os_type_id));
        public static readonly PropertyChangedEventArgs is_torrent = new PropertyChangedEventArgs(nameof(is_torrent));
        public static readonly PropertyChangedEventArgs language_id = new PropertyChangedEventArgs(nameof(language_id));
        public static readonly PropertyChangedEventArgs icon_resource_name = new PropertyChangedEventArgs(nameof(icon_resource_name));
        public static readonly PropertyChangedEventArgs visible = new PropertyChangedEventArgs(nameof(visible));
        public static readonly PropertyChangedEventArgs Language = new PropertyChangedEventArgs(nameof(Language));
        /// <summary>
        /// Inside BI, nameof(Machines) resolves to this field rather than the Models.Machines type.
        /// Either way the text is Machines, the list property that images and resolutions report.
        /// </summary>
        public static readonly PropertyChangedEventArgs Machines = new PropertyChangedEventArgs(nameof(Machines));
        public static readonly PropertyChangedEventArgs user_id = new PropertyChangedEventArgs(nameof(user_id));
        public static readonly PropertyChangedEventArgs country_id = new PropertyChangedEventArgs(nameof(country_id));
        public static readonly PropertyChangedEventArgs machine_image_id = new PropertyChangedEventArgs(nameof(machine_image_id));
        public static readonly PropertyChangedEventArgs resolution_id = new PropertyChangedEventArgs(nameof(resolution_id));
        public static readonly PropertyChangedEventArgs scale_factor_id = new PropertyChangedEventArgs(nameof(scale_factor_id));
        public static readonly PropertyChangedEventArgs use_encryption = new PropertyChangedEventArgs(nameof(use_encryption));
        /// <summary>
        /// The tests expect the first assignment of an empty string here to be reported, so an
        /// empty string is treated as a value in its own right.
        /// </summary>
        public static readonly PropertyChangedEventArgs encryption_password_encrypted = new PropertyChangedEventArgs(nameof(encryption_password_encrypted));
        public static readonly PropertyChangedEventArgs browser_id = new PropertyChangedEventArgs(nameof(browser_id));
        public static readonly PropertyChangedEventArgs wallpaper_id = new PropertyChangedEventArgs(nameof(wallpaper_id));
        /// <summary>
        /// The tests expect this name only when another list is assigned; items added to the
        /// current list raise nothing, so listeners learn nothing about edits made in place.
        /// </summary>
        public static readonly PropertyChangedEventArgs MachineBrowserPlugins = new PropertyChangedEventArgs(nameof(MachineBrowserPlugins));
        public static readonly PropertyChangedEventArgs MachineFonts = new PropertyChangedEventArgs(nameof(MachineFonts));
        public static readonly PropertyChangedEventArgs User = new PropertyChangedEventArgs(nameof(User));
        public static readonly PropertyChangedEventArgs Country = new PropertyChangedEventArgs(nameof(Country));
        public static readonly PropertyChangedEventArgs MachineImage = new PropertyChangedEventArgs(nameof(MachineImage));
        public static readonly PropertyChangedEventArgs Resolution = new PropertyChangedEventArgs(nameof(Resolution));
        public static readonly PropertyChangedEventArgs Browser = new PropertyChangedEventArgs(nameof(Browser));
        public static readonly PropertyChangedEventArgs Wallpaper = new PropertyChangedEventArgs(nameof(Wallpaper));
        public static readonly PropertyChangedEventArgs ScaleFactor = new PropertyChangedEventArgs(nameof(ScaleFactor));
        public static readonly PropertyChangedEventArgs width = new PropertyChangedEventArgs(nameof(width));
        public static readonly PropertyChangedEventArgs height = new PropertyChangedEventArgs(nameof(height));
        /// <summary>
        /// The tests expect that setting width or height reports no change under this name and
        /// leaves the stored count as it was, so num_pixels changes only when it is set directly.
        /// </summary>
        public static readonly PropertyChangedEventArgs num_pixels = new PropertyChangedEventArgs(nameof(num_pixels));
        public static readonly PropertyChangedEventArgs is_popuplar = new PropertyChangedEventArgs(nameof(is_popuplar));
    }
}
