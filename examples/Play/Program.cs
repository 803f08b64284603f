using System;
using UnityEngine;

// Plays Unity's part: builds the scenes, opens Loading, then carries out one typed command a line
// until the input ends or the game quits.
Scenes.Register();
Host.Load("Loading");
string line;
while (!Host.HasQuit && (line = Console.ReadLine()) != null)
{
    if (line.Trim() != "")
        Scenes.Command(line);
}
