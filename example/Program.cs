using System;
using UnityEngine;

/// <summary>
/// The start: loads the main scene, then plays one command a line from standard input (wait S,
/// click NAME, back) and prints the screen after each, until the input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Host.LoadScene();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0)
            {
                Console.WriteLine(Host.Command(line));
            }
        }
    }
}
