// Starts the game as the host would: [--screen WxH] [SCENE], then one command a line from standard input.
// PlayerPrefs are read from prefs.txt beside the build output at start and written back at the end.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

int width = 720, height = 1280;
string first = "TopScene";
for (int i = 0; i < args.Length; i++)
{
	if (args[i] == "--screen") { string[] size = args[++i].Split('x'); width = int.Parse(size[0]); height = int.Parse(size[1]); }
	else first = args[i];
}
Example.Setup(width, height);
string saved = Path.Combine(AppContext.BaseDirectory, "prefs.txt");
if (File.Exists(saved))
	foreach (string[] entry in File.ReadAllLines(saved).Select(l => l.Split(' ')))
		Engine.prefs[entry[0]] = int.Parse(entry[1]);
Engine.print = Console.WriteLine;
Engine.Load(first);
string line;
while ((line = Console.ReadLine()) != null && Example.Run(line)) { }
File.WriteAllLines(saved, Engine.prefs.Select(p => p.Key + " " + p.Value));
