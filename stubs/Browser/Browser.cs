// Stand-in for the default web browser: prints the address it was given, and appends it to the
// file that BROWSER_LOG names, when set.
using System;
using System.IO;

static class Browser
{
    static void Main(string[] args)
    {
        string address = string.Join(" ", args);
        Console.WriteLine("Browser: " + address);
        string log = Environment.GetEnvironmentVariable("BROWSER_LOG");
        if (!string.IsNullOrEmpty(log)) { File.AppendAllText(log, address + Environment.NewLine); }
    }
}
