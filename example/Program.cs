using System;

/// <summary>
/// Starts the game at the menu and plays the player's commands, one a line, from standard input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.WriteLine("touch X Y [N]: one finger at screen point (X, Y) for N frames; lift [N]: no finger for N frames");
        Console.WriteLine(Host.Start("MenuScreen"));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Host.Run(line));
        }
    }
}
