// Starts the game with the store given as the first argument (google, amazon or ios; google by default)
// and plays it from the commands read on standard input, one a line.
using System;
using UnityEngine;

var host = new Host(args.Length > 0 ? args[0] : "google");
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) host.Run(line);
PlayerPrefs.Save();
