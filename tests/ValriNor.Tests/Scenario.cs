using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Threading.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValriNor.Tests
{
    /// <summary>
    /// One test's world: the program's own settings, a temporary location, the main window and,
    /// when asked, the stand-in data API on a free port of 127.0.0.1.
    /// </summary>
    sealed class Scenario : IDisposable
    {
        public readonly string Location = Path.Combine(Path.GetTempPath(), "valrinor-" + Guid.NewGuid().ToString("N"));
        public readonly string DataFolder;
        public readonly int Port;
        public readonly Form Main;
        Process api;
        // A load that never ends can hold the UI thread inside DoEvents: the run is stopped then.
        readonly Timer watchdog = new Timer(_ => Environment.FailFast("a test timed out"), null, 150000, Timeout.Infinite);

        public Scenario()
        {
            DataFolder = Path.Combine(Location, "api");
            Directory.CreateDirectory(DataFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App.config.original"), AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, true);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("BaseURLLastsuccfull", "http://127.0.0.1:" + Port + "/");
            AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("UseDefaultLocation", Location);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Main = Program.MainWindow();
        }

        public string LiveData => Path.Combine(Location, "Telrenix DataLake Support", "Live Data");

        public void Records(string dataSet, IEnumerable<object> records)
        {
            File.WriteAllText(Path.Combine(DataFolder, dataSet + ".json"), JsonConvert.SerializeObject(records));
        }

        public void StartApi(string options = "")
        {
            var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data_api.py");
            api = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" --port {Port} --data \"{DataFolder}\" {options}") { UseShellExecute = false });
            while (true)
            {
                try
                {
                    new TcpClient("127.0.0.1", Port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>Loads the data sets as DataSelection's Submit does, and waits for the end.</summary>
        public void Load(string options)
        {
            AppOptionsandSettingsForConsoleMemory.WriteOptionsSelected(options);
            var load = Program.MakeCallAndUpdate();
            Pump(() => load.IsCompleted);
            load.GetAwaiter().GetResult();
        }

        /// <summary>Runs the UI thread's messages until done, as the program's message loop does.</summary>
        public static void Pump(Func<bool> done)
        {
            while (!done())
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>The rows of a CSV file under the header, split on the default delimiter.</summary>
        public static List<string[]> Rows(string file)
        {
            return File.ReadAllLines(file).Skip(1).Select(line => line.Split(',')).ToList();
        }

        public List<string> Ids(string dataSet)
        {
            return Rows(Path.Combine(LiveData, dataSet + ".csv")).Select(row => row[0]).ToList();
        }

        public void Dispose()
        {
            watchdog.Dispose();
            Main.Dispose();
            if (api != null)
            {
                api.Kill();
                api.WaitForExit();
            }
            Directory.Delete(Location, true);
        }
    }
}
