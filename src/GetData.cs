/*
 * Downloads every page of one paged JSON API endpoint and writes the rows to CSV through
 * JsonToCSV, storing the last written page number in app settings so a later run can start there.
 * InitializeClient builds a single HttpClient from settings, with an optional proxy, a JSON Accept
 * header and two API headers. LoadData first sends a two-row probe to read the filtered item count
 * and works out how many 200-row pages remain from the start page. It then starts MakeCallAndStore
 * requests in batches of up to ten and awaits them in page order. MakeCallAndStore retries a GET
 * on failure statuses and returns null once it gives up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace ValriNor
{
    class GetData
    {

        static Dictionary<int, string> responses = new Dictionary<int, string>();

        /// <summary>
        /// The proxy branch runs only when the Proxy setting is exactly "True", compared
        /// case-sensitively. Any other value, or a missing key, takes the direct branch. Both
        /// branches add the same Accept header and the same two API headers.
        /// </summary>
        static public HttpClient InitializeClient()
        {
            if (ConfigurationManager.AppSettings["Proxy"] == "True")
            {


                var useridpassProxy = false;
                // ProxyWin set to exactly "True" makes the proxy use the current Windows user's
                // default credentials. Otherwise the proxyUserName and proxyPassword settings are
                // sent.
                if (ConfigurationManager.AppSettings["ProxyWin"] == "True")
                {
                    useridpassProxy = true;
                }
                var myProxy = new WebProxy
                {
                    Address = new Uri("http://" + ConfigurationManager.AppSettings["proxyHost"] + ":" + ConfigurationManager.AppSettings["proxyPort"]),
                    BypassProxyOnLocal = false,
                    Credentials = useridpassProxy ? CredentialCache.DefaultCredentials : new NetworkCredential(


                    userName: ConfigurationManager.AppSettings["proxyUserName"],
                    password: ConfigurationManager.AppSettings["proxyPassword"]),
                };

                // Now create a client handler which uses that proxy
                var httpClientHandler = new HttpClientHandler
                {
                    Proxy = myProxy,
                    UseProxy = true,
                    AllowAutoRedirect = true,
                    PreAuthenticate = true,
                    UseDefaultCredentials = false,

                };



                // Passing true makes the client dispose the handler, and the proxy setup with it,
                // when the client is disposed.
                HttpClient client = new HttpClient(httpClientHandler, true);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                client.DefaultRequestHeaders.Add("X-API-CLIENT", ConfigurationManager.AppSettings["InstanceName"]);
                client.DefaultRequestHeaders.Add("x-api-key", ConfigurationManager.AppSettings["Password"]);
                return client;
            }
            else
            {

                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Accept.Clear();
                // Only this branch sets BaseAddress. LoadData builds full URLs from the same
                // setting, so its requests do not depend on it.
                client.BaseAddress = new Uri(ConfigurationManager.AppSettings["BaseURLLastsuccfull"]);
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                client.DefaultRequestHeaders.Add("X-API-CLIENT", ConfigurationManager.AppSettings["InstanceName"]);
                client.DefaultRequestHeaders.Add("x-api-key", ConfigurationManager.AppSettings["Password"]);

                return client;
            }


        }
        /// <summary>
        /// Returns the response body of the first successful GET, or null after repeated failure
        /// statuses. The index argument is not read.
        /// </summary>
        static public async Task<string> MakeCallAndStore(int index, string url, HttpClient client)
        {
            var counter = 1;
            while (true)
            {
                Console.WriteLine("Attempting count " + counter.ToString() + " get on :" + url);
                // Exceptions from GetAsync, such as connection failures or timeouts, are not
                // caught here. They fault the returned task and reach the caller's await.
                var response = await client.GetAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync();

                }
                else if (response.StatusCode == System.Net.HttpStatusCode.GatewayTimeout ||
          response.StatusCode == System.Net.HttpStatusCode.InternalServerError)
                {
                    // A 500 or 504 is waited out for 10 seconds. Every other failure status waits
                    // 1 second before the next attempt.
                    response.Dispose();
                    await Task.Delay(10000);
                }
                else
                {
                    await Task.Delay(1000);
                    response.Dispose();
                }

                counter++;
                // counter is 1 on the first attempt and reaches 10 after the ninth failure, so at
                // most nine GETs are made before null is returned.
                if (counter == 10)
                {
                    break;
                }



            }

            return null;
        }
        /// <summary>
        /// option is both the endpoint path appended to the base URL and the settings key that
        /// holds the page to resume from. Returns "done" after all batches, or option as soon as a
        /// page has no data rows. checkFilePlease reaches CsvWriterfunc only for the first batch.
        /// </summary>
        static async public Task<string> LoadData(string option, ProgressBar pb, bool checkFilePlease)
        {

            // Starts at page 1 unless the settings key named by option holds a number. dynamic
            // lets the value be a double or an int and still work in the casts, arithmetic and URL
            // text below.
            dynamic pageNumberStart = 1d;
            if (ConfigurationManager.AppSettings[option] != null)
            {
                pageNumberStart = int.Parse(ConfigurationManager.AppSettings[option]);
            }

            // Rows requested per page in the real download. The page count is derived from this
            // value, not from the page_size the server reports.
            dynamic dataPageSize = 200;
            dynamic filteredItemCount = 0;
            dynamic pageSize = 0;
            dynamic persentage = 0d;
            Dictionary<string, Dictionary<int, dynamic>> allData = new Dictionary<string, Dictionary<int, dynamic>>();
            Dictionary<string, Dictionary<int, dynamic>> allDataPage = new Dictionary<string, Dictionary<int, dynamic>>();
            List<string> headers = new List<string>();
            List<string> headersp = new List<string>();


            var hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat = ConfigurationManager.AppSettings["hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat"];
            // Options in this comma-separated list, matched exactly, get their page number saved
            // after each written page. Split throws if the setting is missing.
            var hardCodeOptionToWriteOnlyFromPreviousCallAndOnWard = hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat.Split(',');

            var pageDictionary = new Dictionary<string, int>();

            Task<string>[] tasks1 = new Task<string>[1];



            int numberOfPadgesThatNeedsToBeCalled = 0;


            // The probe asks for only two rows, because it is needed just for the page metadata.
            string url1 = ConfigurationManager.AppSettings["BaseURLLastsuccfull"] + option + "?page_number=" + pageNumberStart + "&page_size=2&flags=show_nulls";
            var client1 = InitializeClient();
            // Allows up to 10000 probe attempts, 2 seconds apart, before the message box and the
            // rethrow.
            var timesfailed = 10000;
            headersp.Add("temp");
         while (true)
            {
                try
                {
                    tasks1[0] = MakeCallAndStore(0, url1, client1);
                    int amountOfCalls1 = int.Parse(ConfigurationManager.AppSettings["callsforToday"]);
                    // The counter is written before the response is awaited, so every probe
                    // attempt is counted, failed ones included.
                    AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("callsforToday", (amountOfCalls1 + 1).ToString());
                    string json1 = await tasks1[0];
                    dynamic jsonDeser1 = JsonCollectorDict.JsonConverter(json1);
                    allDataPage = (Dictionary<string, Dictionary<int, dynamic>>)JsonCollectorDict.JsonDataCollector(jsonDeser1, "page", headersp)["Item1"];
                    filteredItemCount = (int)allDataPage["filtered_item_count"][0].Value;
                    pageSize = (int)allDataPage["page_size"][0].Value;
                    // Counts the pages from the start page through the last page. Example: 450
                    // items, start 1 gives 450/200 = 2, then 2 + 2 - 1 = 3 pages (1, 2, 3). 400
                    // items gives 2 + 1 - 1 = 2. If the start is past the last page, the result is
                    // zero or negative and no batch runs.
                    if (((int)filteredItemCount % (int)dataPageSize) != 0)
                    {
                        numberOfPadgesThatNeedsToBeCalled = ((int)filteredItemCount / (int)dataPageSize) + 2 - (int)pageNumberStart;
                        break;
                    }
                    else
                    {
                        numberOfPadgesThatNeedsToBeCalled = ((int)filteredItemCount / (int)dataPageSize) + 1 - (int)pageNumberStart;
                        break;
                    }
                }
                catch (Exception x)
                {
                    Console.WriteLine("check pint1");
                    Console.WriteLine(x.Message);
                    StackTrace st = new StackTrace(x, true);
                    var frame = st.GetFrame(0);
                    var line = frame.GetFileLineNumber();
                    Console.WriteLine("check pint10");
                    Console.WriteLine(frame);
                    Console.WriteLine(line);
                    Console.WriteLine(x.Message);
                    Console.WriteLine(x.ToString());
                    timesfailed = timesfailed - 1;
                    if (timesfailed == 0)
                    {
                        MessageBox.Show("Login Failed attempts run out");
                        throw;
                    }
                    Console.WriteLine("waited for 200");
                    // The failure counter is only incremented here. The status label text is
                    // refreshed in the page-failure branch below.
                    Program.labelStatusCounter++;
                    await Task.Delay(2000);
                    Console.WriteLine("waited for 200 retrying");
                    continue;

                }

            }

            // pb may be null. In that case no progress is shown.
            if (pb != null)
            {
                pb.Maximum = numberOfPadgesThatNeedsToBeCalled;
                pb.Step = 1;
            }

            Console.WriteLine("Starting with tasks");
            // Caps concurrency at ten requests per batch. For fewer pages, the batch is the page
            // count.
            int maxNumberOfTasks = 10;
            int counter = 0;
            if (numberOfPadgesThatNeedsToBeCalled < maxNumberOfTasks)
            {
                maxNumberOfTasks = numberOfPadgesThatNeedsToBeCalled;

            }
            var pageFailed = false;
            for (int i = 0; i < numberOfPadgesThatNeedsToBeCalled; i = i + maxNumberOfTasks)
            {
                var countertwo = 0;
                // The page number of the batch's first task. Task j is for page remeberPageStart +
                // j, which is what gets saved, because pageNumberStart has already moved past the
                // whole batch.
                var remeberPageStart = (int)pageNumberStart;
                // Shrinks the last batch, which also shortens the loop step. Example: 25 pages
                // gives batches of 10 and 10. At counter 2, 30 > 25, so the size becomes 25 % 10 =
                // 5. i then goes 20 to 25 and the loop ends.
                if (maxNumberOfTasks * (counter + 1) > numberOfPadgesThatNeedsToBeCalled)
                {
                    maxNumberOfTasks = numberOfPadgesThatNeedsToBeCalled % 10;
                }


                Console.WriteLine(Math.Min(maxNumberOfTasks, numberOfPadgesThatNeedsToBeCalled - (maxNumberOfTasks * counter)));
                Task<string>[] tasks = new Task<string>[Math.Min(maxNumberOfTasks, numberOfPadgesThatNeedsToBeCalled - (maxNumberOfTasks * counter))];
                Console.WriteLine("maxNumberOfTasks expected", maxNumberOfTasks);
                Console.WriteLine(numberOfPadgesThatNeedsToBeCalled - (maxNumberOfTasks * counter));
                for (int j = 0; j < maxNumberOfTasks && (j < (numberOfPadgesThatNeedsToBeCalled - (maxNumberOfTasks * counter))); j++)
                {
                    var timesfailed1 = 10000;
                    while (true)
                    {
                        try
                        {
                            // Every page shares the probe's client and its connections. The client
                            // is disposed when the load ends.
                            string url = ConfigurationManager.AppSettings["BaseURLLastsuccfull"] + option + "?page_number=" + pageNumberStart.ToString() + "&page_size=" + dataPageSize.ToString() + "&flags=show_nulls";
                            // Not awaited here. The whole batch runs at once on the shared client
                            // and is awaited in order below.
                            tasks[j] = MakeCallAndStore((int)pageNumberStart, url, client1);
                            Console.WriteLine("Starting with tasks with url " + url);
                            System.Threading.Thread.Sleep(1);
                            pageNumberStart++;
                            countertwo++;
                        }
                        catch (Exception x)
                        {
                            // Only exceptions thrown while building the URL or starting the call
                            // land here. Request failures surface later, when the task is awaited.
                            Console.WriteLine("check pint5");
                            Console.WriteLine(x.Message);
                            timesfailed1 = timesfailed1 - 1;
                            if (timesfailed1 == 0)
                            {
                                MessageBox.Show("Login Failed attempts run out");
                                throw;
                            }
                            Console.WriteLine("waited for 200");
                            Program.labelStatusCounter++;
                            System.Threading.Thread.Sleep(2000);
                            Console.WriteLine("waited for 200 retrying");
                            continue;

                        }
                        break;
                    }

                }

                Console.WriteLine(countertwo);
                // Tasks are awaited in index order, so pages are written in page order even if
                // later ones finish first.
                for (int j = 0; j < countertwo; j++)
                {

                    Console.WriteLine("Awaiting task index" + j.ToString());
                    string json = null;
                    try
                    {
                        // An exception is only logged. json stays null and the page is handled as
                        // failed below.
                        json = await tasks[j];
                    }
                    catch (Exception x)
                    {
                        Console.WriteLine(x.Message);
                    }
                    // A null result means MakeCallAndStore used up its attempts or the request
                    // failed. The page is not written, the progress bar does not step for it, and
                    // no later page saves progress past it, so a resume fetches it again.
                    if (json == null)
                    {
                        Console.WriteLine("Warning to many calls happend");

                    }
                    if (json != null)
                    {

                        Console.WriteLine("Done awaiting task index" + j.ToString());
                        // Unlike the probe, only successful page responses are counted here.
                        int amountOfCalls = int.Parse(ConfigurationManager.AppSettings["callsforToday"]);
                        AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("callsforToday", (amountOfCalls + 1).ToString());



                        dynamic jsonDeser = JsonCollectorDict.JsonConverter(json);

                        Console.WriteLine("look 2");

                        // headers holds the previous page's columns and is then replaced by this
                        // page's keys. Each page is collected with the column list of the page
                        // before it.
                        var allDatas = JsonCollectorDict.JsonDataCollector(jsonDeser, "data", headers);

                        Console.WriteLine("Made it past collector");

                        allData = (Dictionary<string, Dictionary<int, dynamic>>)allDatas["Item1"];

                        Console.WriteLine("check pint1");
                        // An empty page ends the load at once. Tasks still pending in the batch
                        // are not awaited, and no progress is saved for this page.
                        if (allData.Count == 0)
                        {
                            client1.Dispose();
                            return option;
                        }

                        allDataPage = (Dictionary<string, Dictionary<int, dynamic>>)JsonCollectorDict.JsonDataCollector(jsonDeser, "page", headersp)["Item1"];
                        Console.WriteLine("look 1");

                        headers = new List<string>(allData.Keys);
                        headersp = new List<string>(allDataPage.Keys);

                        filteredItemCount = allDataPage["filtered_item_count"][0].Value;
                        pageSize = allDataPage["page_size"][0].Value;

                        if (option == "completedforms")
                        {
                            // Splits the page by form_id into one table per distinct value, with
                            // rows renumbered from 0. Example: form_id values A, B, A in rows 0 to
                            // 2 give A the rows 0 and 1 (from 0 and 2) and give B row 0.
                            foreach (var item in allData["form_id"].Values.Distinct())
                            {
                                Dictionary<string, Dictionary<int, dynamic>> allDataFormIdSpesifictemp = new Dictionary<string, Dictionary<int, dynamic>>();
                                var rowOfcurrentform = 0;
                                foreach (KeyValuePair<int, dynamic> rows in allData["form_id"])
                                {
                                    if (rows.Value == item)
                                    {
                                        foreach (var key in allData.Keys)
                                        {
                                            if (allData[key].ContainsKey(rows.Key))
                                            {
                                                if (allDataFormIdSpesifictemp.ContainsKey(key))
                                                {

                                                    allDataFormIdSpesifictemp[key].Add(rowOfcurrentform, allData[key][rows.Key]);
                                                }
                                                else
                                                {
                                                    Dictionary<int, dynamic> tempfordata = new Dictionary<int, dynamic>();
                                                    tempfordata.Add(rowOfcurrentform, allData[key][rows.Key]);
                                                    allDataFormIdSpesifictemp.Add(key, tempfordata);
                                                }
                                            }

                                        }
                                        rowOfcurrentform++;
                                    }


                                }


                                // Each form gets its own output named after its id. The third
                                // argument is that form's row count on this page.
                                JsonToCSV.CsvWriterfunc(allDataFormIdSpesifictemp, "form_id_" + item, rowOfcurrentform, checkFilePlease);
                                // Saves the page under both the per-form key and the option key,
                                // but only while no earlier page in this load has failed.
                                if (hardCodeOptionToWriteOnlyFromPreviousCallAndOnWard.Contains("completedforms") && !pageFailed)
                                {
                                    AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("form_id_" + item, (remeberPageStart + j).ToString());
                                    AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings(option, (remeberPageStart + j).ToString());
                                }
                            }
                        }
                        else if (hardCodeOptionToWriteOnlyFromPreviousCallAndOnWard.Contains(option))
                        {
                            Console.WriteLine("hardCodeOptionToWriteOnlyFromPreviousCallAndOnWard.Contains(option) " + option.ToString());
                            Console.WriteLine(option+ " "+ (remeberPageStart + j).ToString());
                            // Item2 from the collector is passed as the writer's third argument.
                            JsonToCSV.CsvWriterfunc(allData, option, allDatas["Item2"], checkFilePlease);
                            if (!pageFailed)
                                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings(option, (remeberPageStart + j).ToString());

                        }
                        else
                        {
                            // Unlisted options are written without saving progress, so the next
                            // run starts from the same page again.
                            JsonToCSV.CsvWriterfunc(allData, option, allDatas["Item2"], checkFilePlease);
                        }

                        // Logged only. The calculation uses pageNumberStart, which already points
                        // past the batch. Example: 450 items and page size 200 after pages 1 to 3
                        // give 4 × 200 = 800 ≥ 450. lastPagesize = 200 + (450 - 800) = -150, so
                        // (600 - 150) / 450 × 100 = 100.
                        if ((pageNumberStart * pageSize) >= filteredItemCount)
                        {
                            double lastPagesize = dataPageSize + (filteredItemCount - (pageNumberStart * pageSize));
                            persentage = ((((pageNumberStart - 1) * pageSize) + lastPagesize) / filteredItemCount) * 100;
                            Console.WriteLine("Loading Persentage of " + option + " " + persentage.ToString());

                        }
                        else
                        {
                            persentage = ((pageNumberStart * pageSize) / filteredItemCount) * 100;

                            Console.WriteLine("Loading Persentage " + option + " " + persentage.ToString());


                        }
                       


                        if (pb != null)
                        {
                            pb.PerformStep();
                        }
                        // Releases the completed task, since its result has already been read.
                        tasks[j].Dispose();
                    }
                    else
                    {
                        Console.WriteLine("Task failed");
                        // Once set, pageFailed stays true for the rest of this call. It stops all
                        // later progress saves, so a resume starts no later than the failed page.
                        pageFailed = true;
                        Program.labelStatusCounter++;
                        Program.labelStatus.Text = "Total Failures: " + Program.labelStatusCounter.ToString();
                        Program.labelStatus.Update();
                        Program.labelStatus.Refresh();
                        System.Threading.Thread.Sleep(20);
                    }


                }
                counter++;

                // Later batches pass false to CsvWriterfunc.
                checkFilePlease = false;
            }


            Console.WriteLine("Done with all tasks");
            // The client created for the probe is released here, or at the early return.
            client1.Dispose();
            return "done";

        }
        /// <summary>
        /// Copies the dictionary with the same comparer and capacity, calling Clone on each value.
        /// Keys are reused as they are, and a null value makes Clone throw.
        /// </summary>
        static public Dictionary<TKey, TValue> CloneDictionaryCloningValues<TKey, TValue>(Dictionary<TKey, TValue> original) where TValue : ICloneable
        {
            Dictionary<TKey, TValue> ret = new Dictionary<TKey, TValue>(original.Count, original.Comparer);
            foreach (KeyValuePair<TKey, TValue> entry in original)
            {
                ret.Add(entry.Key, (TValue)entry.Value.Clone());
            }
            return ret;
        }



    }
}
