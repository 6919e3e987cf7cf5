/*
 * Loads the watch list, then prints each command-line call with its lookup result.
 */
using System;
using ZalleDor;

class Program
{
    static void Main(string[] args)
    {
        WatchList.OpenWatchListFile();

        foreach (string call in args)
        {
            Console.WriteLine(call + ": " + WatchList.SearchWatchList(call));
        }
    }
}
