using System;
using System.Collections.Generic;
using MachineManager.Models;

// Builds one machine, listens to it and prints the name of each property it reports as changed.
var machine = new Machines();
machine.PropertyChanged += (sender, e) => Console.WriteLine("changed: " + e.PropertyName);

machine.name = "Office PC";
machine.Resolution = new Resolutions { width = 1920, height = 1080, num_pixels = 1920 * 1080 };
machine.MachineFonts = new List<MachineFonts> { new MachineFonts { Machine = machine, font_id = 7 } };
machine.name = "Office PC"; // the value it already holds: nothing is printed
