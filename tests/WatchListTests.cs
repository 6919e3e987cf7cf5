/*
 * Checks WatchList loading and lookups against throwaway folders. Each test writes WatchList.txt
 * into an ACLog folder under a fresh temporary root. It then points the settings root at a sibling
 * ARRL-RTTY folder and reloads, so the tests expect records drawn from that file.
 */
using ACLog;
using System.IO;
using Xunit;

namespace ZalleDor.Tests
{
    public class WatchListTests
    {
        static void Load(string lines)
        {
            string root = Path.GetTempPath() + Path.GetRandomFileName();
            // The ACLog folder is created even when no text is given, so passing null sets up a
            // folder that exists but has no file.
            Directory.CreateDirectory(root + "/ACLog");

            if (lines != null)
            {
                File.WriteAllText(root + "/ACLog/WatchList.txt", lines);
            }

            MainWorker.userPathSettings = root + "/ARRL-RTTY";
            WatchList.OpenWatchListFile();
        }

        [Fact]
        public void OpenAddsOneRecordPerLine()
        {
            Load("K1ABC,Old friend\nW2XYZ,Rare\n");

            Assert.Equal(2, WatchListRecords.WatchlistRecords.Count);
            Assert.Equal("Rare", WatchListRecords.WatchlistRecords[1].Description);
        }

        [Fact]
        public void SearchGivesDescriptionOrEmpty()
        {
            Load("K1ABC,Old friend\n");

            Assert.Equal("Old friend", WatchList.SearchWatchList("K1ABC"));
            Assert.Equal("", WatchList.SearchWatchList("N0CALL"));
        }

        [Fact]
        public void SearchBoolTellsWhetherListed()
        {
            Load("K1ABC,Old friend\n");

            Assert.True(WatchList.SearchWatchListBool("K1ABC"));
            Assert.False(WatchList.SearchWatchListBool("N0CALL"));
        }

        [Fact]
        public void OpenSkipsBlankLineKeepsQuotedComma()
        {
            Load("K1ABC,Old friend\n\nW2XYZ,\"Needs QSL, card\"\n");

            Assert.Equal(2, WatchListRecords.WatchlistRecords.Count);
            Assert.Equal("Needs QSL, card", WatchList.SearchWatchList("W2XYZ"));
        }

        [Fact]
        public void MissingFileEmptiesMissingFolderKeeps()
        {
            Load("K1ABC,Old friend\n");
            // This root's folder was never created, and the tests expect the earlier record to
            // stay loaded.
            MainWorker.userPathSettings = Path.GetTempPath() + Path.GetRandomFileName();
            WatchList.OpenWatchListFile();
            Assert.Single(WatchListRecords.WatchlistRecords);

            // Here the folder exists without the file, and the tests expect the list to be
            // emptied.
            Load(null);
            Assert.Empty(WatchListRecords.WatchlistRecords);
        }
    }
}
