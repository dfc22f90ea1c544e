using System;

/// <summary>
/// The start: builds the game's scenes, loads the main menu and plays typed commands, one a line, until the input ends.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while ((line = Console.ReadLine()) != null) Host.Do(line);
    }
}
