// Starts the game as the host would: [--screen WxH] [SCENE], then one command a line from standard input.
using System;
using UnityEngine;

int width = 720, height = 1280;
string first = "TopScene";
for (int i = 0; i < args.Length; i++)
{
	if (args[i] == "--screen") { string[] size = args[++i].Split('x'); width = int.Parse(size[0]); height = int.Parse(size[1]); }
	else first = args[i];
}
Example.Setup(width, height);
Engine.print = Console.WriteLine;
Engine.Load(first);
string line;
while ((line = Console.ReadLine()) != null && Example.Run(line)) { }
