/*
 * Prints the smallest and largest integer argument, then the shortest and longest argument length.
 */
using System;
using System.Linq;

static class Program
{
    static void Main(string[] args)
    {
        var numbers = args.Select(a => int.Parse(a));
        Console.WriteLine("min {0}, max {1}", numbers.Min(), numbers.Max());
        Console.WriteLine("shortest {0}, longest {1}", args.Min(a => a.Length), args.Max(a => a.Length));
    }
}
