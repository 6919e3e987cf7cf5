/*
 * Loads a comma-separated watch list file into the shared static list in WatchListRecords, then
 * answers callsign lookups against that list. Lookups find nothing until a load has run. Each load
 * clears the list first, so reloading replaces entries rather than appending. Lookups use exact,
 * case-sensitive string equality and take the first matching record.
 */
using ACLog;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class WatchList
    {

        public static void OpenWatchListFile()
        {
            string path = MainWorker.userPathSettings;
            // Every occurrence of "ARRL-RTTY" in the settings path is replaced; if the resulting
            // folder is missing, the method returns early and the current list stays as it was.
            path = path.Replace("ARRL-RTTY", "ACLog");

            if (!ApplicationPath.DirectoryExists(path))
            {
                return;
            }

            path += "\\WatchList.txt";

            try
            {

                // The list is cleared before the file check, so a missing file leaves an empty
                // list.
                WatchListRecords.WatchlistRecords.Clear();

                if (ApplicationPath.FileExists(path))
                {

                    List<string> watchListItems = FileFunctions.ReadAsciiFile(path, true);

                    foreach (string items in watchListItems)
                    {
                        
                        VariablesWatchListRecords individualRecord = new VariablesWatchListRecords();

                        List <string> splitItems = StringFunctions.ParseCommaDelimitedData(items);

                        // A line with fewer than two fields throws here, and records added before
                        // it stay; fields after the second are ignored.
                        individualRecord.Call = splitItems[0];
                        individualRecord.Description = splitItems[1];
                        
                        WatchListRecords.WatchlistRecords.Add(individualRecord);
                    }
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        public static string SearchWatchList(string Callsign)
        {
            VariablesWatchListRecords result = WatchListRecords.WatchlistRecords.Find(x => x.Call == Callsign);

            if (result != null)
            {
                return result.Description;
            }

            // An empty result also comes back for a listed call whose description is empty.
            return "";
        }

        public static bool SearchWatchListBool(string Callsign)
        {

// Any exception during the search is reported as not found.
try
{
            VariablesWatchListRecords bResult = WatchListRecords.WatchlistRecords.Find(x => x.Call == Callsign);

            if (bResult != null)
            {
               
                return true;
            }

            return false;
}
catch
{
return false;
}
        }

    }
}
