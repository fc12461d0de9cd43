/*
 * Checks the rules behind every record's change notifications. Assigning an equal value raises
 * nothing, while a case-only rename or a null-to-empty switch does. Editing a list in place stays
 * silent until another list is assigned, and id fields and object references never update each
 * other. Handlers removed before a change hear nothing, while handlers added from several threads
 * at once are all kept. Tests that use Heard attach it after the object initializers, so only the
 * later assignments are recorded.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using MachineManager.Models;
using Xunit;

namespace MachineManager.Tests
{
    /// <summary>
    /// The rules every record's notifications rest on.
    /// </summary>
    public class NotificationRuleTests
    {
        [Fact]
        public void RepeatingAValueRaisesNothing()
        {
            var user = new Users();
            var machine = new Machines { id = 1, name = "Office", use_encryption = 1, User = user };
            var package = new Models.Base.Packages { name = "Base" };
            var heard = Heard.From(machine);
            var heardPackage = Heard.From(package);

            machine.id = 1;
            machine.name = "Office";
            machine.use_encryption = 1;
            // The same Users instance counts as unchanged; Country was never set, so assigning
            // null is no change either.
            machine.User = user;
            machine.Country = null;
            package.name = "Base";

            Assert.Empty(heard);
            Assert.Empty(heardPackage);
        }

        [Fact]
        public void CaseOnlyRenameAndNullVersusEmptyAreChanges()
        {
            var machine = new Machines { name = "office" };
            var image = new MachineImages { file_name = "" };
            var package = new Models.Base.Packages { name = "base" };
            var heard = Heard.From(machine);
            var heardImage = Heard.From(image);
            var heardPackage = Heard.From(package);

            machine.name = "Office";
            // The test expects this first assignment of an empty string to be reported.
            machine.encryption_password_encrypted = "";
            image.file_name = null;
            package.name = "Base";

            // Assert.Equal also compares order, so the changes must arrive in the order the
            // setters ran.
            Assert.Equal(new[] { "name", "encryption_password_encrypted" }, heard);
            Assert.Equal(new[] { "file_name" }, heardImage);
            Assert.Equal(new[] { "name" }, heardPackage);
        }

        [Fact]
        public void ListsChangeOnlyWhenAnotherListIsAssigned()
        {
            var machine = new Machines();
            var image = new MachineImages();
            var heard = Heard.From(machine);
            var heardImage = Heard.From(image);

            // A fresh Machines already holds non-null lists here, or these Add calls would throw;
            // adding in place raises nothing.
            machine.MachineFonts.Add(new MachineFonts { Machine = machine });
            machine.MachineBrowserPlugins.Add(new MachineBrowserPlugins { Machine = machine });
            image.Machines.Add(machine);
            Assert.Empty(heard);
            Assert.Empty(heardImage);

            // A new list holding the same items still counts as a change, so lists are compared by
            // reference, not by contents.
            machine.MachineFonts = new List<MachineFonts>(machine.MachineFonts);
            image.Machines = new List<Machines>(image.Machines);
            Assert.Equal(new[] { "MachineFonts" }, heard);
            Assert.Equal(new[] { "Machines" }, heardImage);
        }

        [Fact]
        public void IdsAndObjectsStayIndependent()
        {
            var machine = new Machines { machine_image_id = 4, resolution_id = 5 };
            var link = new MachineBrowserPlugins { browser_plugin_id = 3 };

            // The image's id of 9 must not overwrite machine_image_id 4, and resolution_id 6 must
            // not fill in Resolution.
            machine.MachineImage = new MachineImages { id = 9 };
            machine.resolution_id = 6;
            link.BrowserPlugin = new BrowserPlugins();

            Assert.Equal(4, machine.machine_image_id);
            Assert.Null(machine.Resolution);
            Assert.Equal(3, link.browser_plugin_id);
        }

        [Fact]
        public void RemovedHandlersHearNothingAndConcurrentHandlersAreAllKept()
        {
            var resolution = new Resolutions();
            var calls = 0;
            // Adds 1000, so any call to the removed handler would show plainly in the final count.
            PropertyChangedEventHandler removed = (sender, e) => Interlocked.Add(ref calls, 1000);
            resolution.PropertyChanged += removed;
            resolution.PropertyChanged -= removed;
            resolution.PropertyChanged -= (sender, e) => { };

            // The barrier releases all four threads together, so their subscriptions race on the
            // same event.
            var start = new Barrier(4);
            var threads = new Thread[4];
            for (var t = 0; t < threads.Length; t++)
            {
                threads[t] = new Thread(() =>
                {
                    start.SignalAndWait();
                    for (var i = 0; i < 200; i++)
                        resolution.PropertyChanged += (sender, e) => Interlocked.Increment(ref calls);
                });
                threads[t].Start();
            }
            foreach (var thread in threads)
                thread.Join();
            // One change should invoke each of the 4 × 200 = 800 added handlers once; a lost
            // subscription lowers the count, and a call to the removed handler adds 1000.
            resolution.width = 800;

            Assert.Equal(800, calls);
        }
    }
}
