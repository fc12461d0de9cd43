/*
 * Assigns each listed property of a record once, in a fixed order, and checks that the listener
 * heard exactly one change per assignment, named after the property and in the same order. It then
 * reads a few values and object references back. The Resolutions test also pins down that
 * num_pixels is stored as given rather than derived from width and height. The Packages test uses
 * the Base type directly.
 */
using System.Collections.Generic;
using MachineManager.Models;
using Xunit;

namespace MachineManager.Tests
{
    /// <summary>
    /// One test a record: every setter keeps its value and raises one change named after itself.
    /// </summary>
    public class RecordTests
    {
        [Fact]
        public void MachineHoldsEachValueAndNamesEachChange()
        {
            var machine = new Machines();
            var heard = Heard.From(machine);
            var image = new MachineImages();
            // The font link points back at this machine, so reading it through
            // machine.MachineFonts must lead to the same machine object.
            var fonts = new List<MachineFonts> { new MachineFonts { Machine = machine } };

            // Each setter is hit once with a non-zero or non-null value; the expected list below
            // has one entry per assignment, in this order.
            machine.id = 1;
            machine.user_id = 2;
            machine.name = "Office";
            machine.country_id = 3;
            machine.machine_image_id = 4;
            machine.resolution_id = 5;
            machine.scale_factor_id = 6;
            machine.use_encryption = 1;
            machine.encryption_password_encrypted = "x9";
            machine.browser_id = 7;
            machine.wallpaper_id = 8;
            machine.MachineBrowserPlugins = new List<MachineBrowserPlugins>();
            machine.MachineFonts = fonts;
            machine.User = new Users();
            machine.Country = new Countries();
            machine.MachineImage = image;
            machine.Resolution = new Resolutions();
            machine.Browser = new Browsers();
            machine.Wallpaper = new Wallpapers();
            machine.ScaleFactor = new ScaleFactors();

            // The sequences are compared element by element, so a setter that reports another
            // name, reports twice or stays silent fails here.
            Assert.Equal(new[]
            {
                "id", "user_id", "name", "country_id", "machine_image_id", "resolution_id",
                "scale_factor_id", "use_encryption", "encryption_password_encrypted", "browser_id",
                "wallpaper_id", "MachineBrowserPlugins", "MachineFonts", "User", "Country",
                "MachineImage", "Resolution", "Browser", "Wallpaper", "ScaleFactor"
            }, heard);
            Assert.Equal("Office", machine.name);
            Assert.Same(image, machine.MachineImage);
            Assert.Same(machine, machine.MachineFonts[0].Machine);
        }

        [Fact]
        public void MachineImageHoldsEachValueAndNamesEachChange()
        {
            var image = new MachineImages();
            var heard = Heard.From(image);
            var language = new Languages();

            image.id = 1;
            image.name = "Desktop";
            image.file_name = "desktop.img";
            image.os_type_id = "Linux_64";
            image.is_torrent = 1;
            image.language_id = 2;
            image.icon_resource_name = "desktop_icon";
            image.visible = 1;
            image.Language = language;
            // The new machine's initializer sets MachineImage on that machine, not on image, so
            // the only change heard from image is Machines.
            image.Machines = new List<Machines> { new Machines { MachineImage = image } };

            Assert.Equal(new[]
            {
                "id", "name", "file_name", "os_type_id", "is_torrent", "language_id",
                "icon_resource_name", "visible", "Language", "Machines"
            }, heard);
            Assert.Same(language, image.Language);
            Assert.Same(image, image.Machines[0].MachineImage);
        }

        [Fact]
        public void ResolutionKeepsItsStoredPixelCount()
        {
            // 2073600 is 1920 × 1080 and is set before listening. The new width and height below
            // give 1280 × 720 = 921600, yet the stored count must stay 2073600, and no num_pixels
            // change is heard until it is set directly.
            var resolution = new Resolutions { num_pixels = 2073600 };
            var heard = Heard.From(resolution);

            resolution.id = 1;
            resolution.width = 1280;
            resolution.height = 720;
            resolution.is_popuplar = 1;
            resolution.Machines = new List<Machines> { new Machines { Resolution = resolution } };

            Assert.Equal(new[] { "id", "width", "height", "is_popuplar", "Machines" }, heard);
            Assert.Equal(2073600, resolution.num_pixels);
            resolution.num_pixels = 921600;
            // heard[^1] is the last name recorded, which must be the one this direct assignment of
            // 921600 produced.
            Assert.Equal("num_pixels", heard[^1]);
        }

        [Fact]
        public void MachineFontJoinsAMachineAndAFont()
        {
            var link = new MachineFonts();
            var heard = Heard.From(link);
            var machine = new Machines();

            link.id = 1;
            link.machine_id = 2;
            link.font_id = 3;
            link.Machine = machine;
            link.Font = new Fonts();

            Assert.Equal(new[] { "id", "machine_id", "font_id", "Machine", "Font" }, heard);
            Assert.Same(machine, link.Machine);
        }

        [Fact]
        public void MachineBrowserPluginJoinsAMachineAndAPlugin()
        {
            var link = new MachineBrowserPlugins();
            var heard = Heard.From(link);
            var plugin = new BrowserPlugins();

            link.id = 1;
            link.machine_id = 2;
            link.browser_plugin_id = 3;
            link.BrowserPlugin = plugin;
            // Machine is set after BrowserPlugin here, the reverse of the font link test, so the
            // expected order follows assignment order rather than the order the properties are
            // declared in.
            link.Machine = new Machines();

            Assert.Equal(new[] { "id", "machine_id", "browser_plugin_id", "BrowserPlugin", "Machine" }, heard);
            Assert.Same(plugin, link.BrowserPlugin);
        }

        [Fact]
        public void PackageHoldsIdAndName()
        {
            // Packages is used straight from the Base namespace in these tests; only id and name
            // are exercised.
            var package = new Models.Base.Packages();
            var heard = Heard.From(package);

            package.id = 5;
            package.name = "Fonts pack";

            Assert.Equal(new[] { "id", "name" }, heard);
            Assert.Equal("Fonts pack", package.name);
        }
    }
}
