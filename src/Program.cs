using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValriNor
{
    static class Program
    {
        public static Label labelStatus;
        public static int labelStatusCounter = 0;
        static ProgressBar progressBar;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(MainWindow());
        }

        /// <summary>
        /// The main window: opens Settings and Data Selection, and shows the load's progress and
        /// status.
        /// </summary>
        public static Form MainWindow()
        {
            var form = new Form { Text = "ValriNor", ClientSize = new Size(360, 110), FormBorderStyle = FormBorderStyle.FixedSingle, StartPosition = FormStartPosition.CenterScreen };
            var settings = new Button { Text = "Settings", Location = new Point(12, 12), Size = new Size(160, 23) };
            var dataSelection = new Button { Text = "Data Selection", Location = new Point(188, 12), Size = new Size(160, 23) };
            progressBar = new ProgressBar { Location = new Point(12, 47), Size = new Size(336, 20) };
            labelStatus = new Label { Text = "Ready", Location = new Point(12, 79), Size = new Size(336, 20) };
            settings.Click += (sender, e) => new Settings().ShowDialog(form);
            dataSelection.Click += (sender, e) => new DataSelection(DataSetNames()).ShowDialog(form);
            form.Controls.AddRange(new Control[] { settings, dataSelection, progressBar, labelStatus });
            return form;
        }

        // Settings.Save_Click puts every data set into one of the two lists.
        static List<string> DataSetNames()
        {
            string names = ConfigurationManager.AppSettings["hardCodeOptionToWriteAllDataAgainFromInsightsflat"] + "," + ConfigurationManager.AppSettings["hardCodeOptionToWriteOnlyFromPreviousCallAndOnWardflat"];
            return names.Split(',').Where(name => name != "").ToList();
        }

        /// <summary>
        /// Loads each data set ticked in DataSelection, in list order. It runs on the UI thread,
        /// because GetData.LoadData updates the controls directly.
        /// </summary>
        public static async Task MakeCallAndUpdate()
        {
            int failuresBefore = labelStatusCounter;
            foreach (string option in AppOptionsandSettingsForConsoleMemory.OptionsSelected.Split(','))
            {
                if (option == "")
                {
                    continue;
                }
                labelStatus.Text = "Loading " + option;
                if (ConfigurationManager.AppSettings["hardCodeOptionToWriteAllDataAgainFromInsightsflat"].Split(',').Contains(option))
                {
                    MoveToBackup(option);
                }
                await GetData.LoadData(option, progressBar, true);
            }
            // LoadData counts failed pages and retries in labelStatusCounter, so a load with
            // failures does not end as a plain "Done".
            labelStatus.Text = labelStatusCounter == failuresBefore ? "Done" : "Done, Total Failures: " + labelStatusCounter;
        }

        // A Full Refresh writes the data set again from the start: the files that LoadData
        // writes for it move from Live Data into Backup Data first.
        static void MoveToBackup(string option)
        {
            string location = ConfigurationManager.AppSettings["UseDefaultLocation"];
            string path = location.ToLower() == "true" ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Telrenix\\" : location;
            string liveDataPath = path + "\\Telrenix DataLake Support\\\\Live Data\\";
            string backupDataPath = path + "\\Telrenix DataLake Support\\\\Backup Data\\";
            string[] files = option == "completedforms" && Directory.Exists(liveDataPath) ? Directory.GetFiles(liveDataPath, "form_id_*.csv") : new[] { option + ".csv" };
            foreach (string file in files.Select(Path.GetFileName).Where(name => File.Exists(liveDataPath + name)))
            {
                Directory.CreateDirectory(backupDataPath);
                File.Move(liveDataPath + file, backupDataPath + AppendTimeStamp(file));
            }
        }

        public static string AppendTimeStamp(string fileName)
        {
            return Path.GetFileNameWithoutExtension(fileName) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(fileName);
        }
    }
}
