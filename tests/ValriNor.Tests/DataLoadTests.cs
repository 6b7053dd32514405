/*
 * Runs whole loads end to end. Each test builds a Scenario, writes the records the test API
 * serves, starts the API, and runs Program.MakeCallAndUpdate, either through DataSelection's
 * Submit button or through Scenario.Load. It then reads the CSV files back from Live Data. The
 * page settings, the two refresh lists and the proxy settings are written with
 * AddOrUpdateAppSettings, and Scenario's constructor restores the configuration from
 * App.config.original for each test. Program.labelStatusCounter is static and keeps growing across
 * tests, so a test compares it with the value it had before its own load.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ValriNor.Tests
{
    public class DataLoadTests
    {
        /// <summary>
        /// Each record carries a nested city object, so these loads also go through the flattening
        /// of nested values; Customers(1, 2050) yields 2050 records with ids 1 to 2050.
        /// </summary>
        static IEnumerable<object> Customers(int from, int to)
        {
            return Enumerable.Range(from, to - from + 1).Select(i => new { id = i, name = "Customer " + i, city = new { town = "Oslo" } });
        }

        /// <summary>
        /// Gives ids as strings, as Scenario.Ids reads them from a CSV's first column; Range(101,
        /// 103) is "101", "102", "103".
        /// </summary>
        static List<string> Range(int from, int to)
        {
            return Enumerable.Range(from, to - from + 1).Select(i => i.ToString()).ToList();
        }

        [Fact]
        public void SubmitWritesEveryTickedDataSet()
        {
            using (var scenario = new Scenario())
            {
                scenario.Records("customers", Customers(1, 2050));
                scenario.Records("orders", Enumerable.Range(1, 3).Select(i => new { id = 100 + i, lines = new[] { new { product = "P" + i } } }));
                scenario.StartApi();
                var selection = new DataSelection(new List<string> { "orders", "invoices", "customers" });
                selection.Show();
                var list = (CheckedListBox)selection.Getchecklistbox;
                // Ticks orders (index 0) and customers (index 2); invoices stays unticked, so its
                // file must never appear.
                list.SetItemChecked(0, true);
                list.SetItemChecked(2, true);
                // Submit is the form's only button. Its load runs on this thread, so Pump keeps
                // messages flowing until the status reads exactly Done, which MakeCallAndUpdate
                // writes only when no failure was counted.
                selection.Controls.OfType<Button>().Single().PerformClick();
                Scenario.Pump(() => Program.labelStatus.Text == "Done");

                // All 2050 customers come back once each and in id order.
                Assert.Equal(Range(1, 2050), scenario.Ids("customers"));
                Assert.Equal(Range(101, 103), scenario.Ids("orders"));
                Assert.False(File.Exists(Path.Combine(scenario.LiveData, "invoices.csv")));
                selection.Dispose();
            }
        }

        [Fact]
        public void PartialRefreshResumesAtTheSavedPageAndAppendsOnlyNewIds()
        {
            using (var scenario = new Scenario())
            {
                scenario.Records("customers", Customers(1, 450));
                scenario.StartApi();
                scenario.Load(",customers");
                // After the first load, the setting named after the data set holds the page to
                // resume from, here 3.
                Assert.Equal("3", ConfigurationManager.AppSettings["customers"]);

                // The records now list their keys in another order: new rows follow the file's columns.
                scenario.Records("customers", Enumerable.Range(1, 650).Select(i => new { name = "Customer " + i, city = new { town = "Oslo" }, id = i }));
                // The second load starts at the saved page, which repeats records already in the
                // file. Ids 1 to 650 appearing once each show that those rows were skipped and
                // only new ids appended, and the setting moves on to 4.
                scenario.Load(",customers");
                Assert.Equal(Range(1, 650), scenario.Ids("customers"));
                Assert.Equal("4", ConfigurationManager.AppSettings["customers"]);
            }
        }

        [Fact]
        public void CompletedFormsSplitIntoOneFilePerFormId()
        {
            using (var scenario = new Scenario())
            {
                // Record i+1 gets form_id forms[i], so form 7 holds ids 1 and 3, form 9 holds ids
                // 2 and 5, and form 12 holds id 4.
                var forms = new[] { 7, 9, 7, 12, 9 };
                scenario.Records("completedforms", forms.Select((form, i) => new { id = i + 1, form_id = form, answer = "yes" }));
                scenario.StartApi();
                scenario.Load(",completedforms");

                // Live Data holds only the per-form files and no completedforms.csv; ordinal
                // sorting puts form_id_12 before form_id_7 because '1' sorts before '7'.
                Assert.Equal(new[] { "form_id_12.csv", "form_id_7.csv", "form_id_9.csv" }, Directory.GetFiles(scenario.LiveData).Select(Path.GetFileName).OrderBy(name => name));
                Assert.Equal(new[] { "1", "3" }, scenario.Ids("form_id_7"));
                Assert.Equal(new[] { "2", "5" }, scenario.Ids("form_id_9"));
                Assert.Equal(new[] { "4" }, scenario.Ids("form_id_12"));
            }
        }

        [Fact]
        public void FullRefreshMovesTheOldFilesToBackupAndWritesTheDataSetsAgain()
        {
            using (var scenario = new Scenario())
            {
                // Overrides both refresh lists so that customers and completedforms are Full
                // Refresh, which makes MakeCallAndUpdate call MoveToBackup for them before each
                // load.
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("hardCodeOptionToWriteAllDataAgainFromInsightsflat", "customers,completedforms");
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat", "orders");
                scenario.Records("customers", Customers(1, 5));
                scenario.Records("completedforms", new[] { 7, 9, 7 }.Select((form, i) => new { id = i + 1, form_id = form }));
                scenario.StartApi();
                scenario.Load(",customers,completedforms");
                // The second load first moves the files written by the first load into Backup
                // Data, then writes both data sets again from the start.
                scenario.Load(",customers,completedforms");

                // Ids 1 to 5 appear only once, so the new file was not appended to the old one.
                Assert.Equal(Range(1, 5), scenario.Ids("customers"));
                Assert.Equal(new[] { "1", "3" }, scenario.Ids("form_id_7"));
                Assert.Equal(new[] { "2" }, scenario.Ids("form_id_9"));
                var backup = Directory.GetFiles(Path.Combine(scenario.Location, "Telrenix DataLake Support", "Backup Data")).OrderBy(file => file).ToList();
                // Three backups are expected: customers.csv plus one per form file. The 17 digits
                // are AppendTimeStamp's yyyyMMddHHmmssfff (4+2+2+2+2+2+3), and sorting puts
                // customers first.
                Assert.Equal(3, backup.Count);
                Assert.Matches(@"customers_\d{17}\.csv$", backup[0]);
                // The backup keeps the rows of the first load.
                Assert.Equal(Range(1, 5), Scenario.Rows(backup[0]).Select(row => row[0]));
                Assert.Matches(@"form_id_7_\d{17}\.csv$", backup[1]);
                Assert.Matches(@"form_id_9_\d{17}\.csv$", backup[2]);
            }
        }

        [Fact]
        public void FailedPagesNeitherStopTheLoadNorFreezeTheWindowAndAreLoadedOnResume()
        {
            using (var scenario = new Scenario())
            {
                scenario.Records("customers", Customers(1, 800));
                // Page 2 answers 500 once and is asked again; page 3 loses its connection once.
                scenario.StartApi("--fail 2:500:1 --fail 3:0:1");
                // Calls MakeCallAndUpdate directly, not through Scenario.Load, so that the pump
                // loop below can time each pass.
                AppOptionsandSettingsForConsoleMemory.WriteOptionsSelected(",customers");
                var load = Program.MakeCallAndUpdate();
                var last = DateTime.Now;
                var longestPause = TimeSpan.Zero;
                // Each pass measures the time since the previous pass. A long gap means the UI
                // thread was held inside the load, for example by a blocking retry, instead of
                // coming back to the pump.
                Scenario.Pump(() =>
                {
                    longestPause = DateTime.Now - last > longestPause ? DateTime.Now - last : longestPause;
                    last = DateTime.Now;
                    return load.IsCompleted;
                });
                load.GetAwaiter().GetResult();

                Assert.True(longestPause < TimeSpan.FromSeconds(5), "the window froze for " + longestPause);
                // The status names the failures because the counter grew during this load; the
                // counter is cumulative, so the expected text uses its current value.
                Assert.Equal("Done, Total Failures: " + Program.labelStatusCounter, Program.labelStatus.Text);
                // The load still finishes, with the setting at 2 and 600 of the 800 ids written.
                Assert.Equal("2", ConfigurationManager.AppSettings["customers"]);
                Assert.Equal(600, scenario.Ids("customers").Count);

                scenario.Load(",customers");
                // The resume adds the missing rows after those already written, so ids are sorted
                // numerically before comparing; string order would put "10" before "2". Getting
                // exactly 1 to 800 also shows that no id was written twice.
                Assert.Equal(Range(1, 800), scenario.Ids("customers").OrderBy(int.Parse));
                Assert.Equal("4", ConfigurationManager.AppSettings["customers"]);
            }
        }

        [Fact]
        public void LoadGoesThroughAnAuthenticatingProxyWithTheSavedUser()
        {
            using (var scenario = new Scenario())
            {
                scenario.Records("customers", Customers(1, 3));
                // The stand-in is the proxy too, and the API's host name is reached only through it.
                scenario.StartApi("--proxy-credentials proxyuser:secret");
                // The proxy settings point at the test API's own port, which requires these
                // credentials.
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("Proxy", "True");
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("proxyHost", "127.0.0.1");
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("proxyPort", scenario.Port.ToString());
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("proxyUserName", "proxyuser");
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("proxyPassword", "secret");
                // Names under .invalid never resolve in DNS, so the load can succeed only if the
                // request goes through the proxy, which reaches that host name itself.
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("BaseURLLastsuccfull", "http://api.invalid:" + scenario.Port + "/");
                scenario.Load(",customers");

                Assert.Equal(Range(1, 3), scenario.Ids("customers"));
            }
        }

        [Fact]
        public void LoadStartedBeforeTheApiAnswersFinishesOnceItAnswers()
        {
            using (var scenario = new Scenario())
            {
                scenario.Records("customers", Customers(1, 3));
                AppOptionsandSettingsForConsoleMemory.WriteOptionsSelected(",customers");
                // Kept so the test can show that the refused connections made before the API
                // starts are counted as failures.
                var failures = Program.labelStatusCounter;
                // The load retries on the UI thread, so the API is started from another one.
                var api = Task.Run(() =>
                {
                    Thread.Sleep(3000);
                    scenario.StartApi();
                });
                // Starts at once, so its first attempts meet a port where nothing is listening.
                var load = Program.MakeCallAndUpdate();
                Scenario.Pump(() => load.IsCompleted);
                // Waiting lets any failure inside StartApi surface here, and makes sure api is set
                // before Dispose kills the process.
                api.Wait();

                Assert.True(Program.labelStatusCounter > failures);
                Assert.Equal(Range(1, 3), scenario.Ids("customers"));
            }
        }
    }
}
