/*
 * Turns column-keyed data into a DataTable and writes it to a CSV file under a folder chosen from
 * app settings, either creating the file or appending to it. CsvWriterfunc builds the table with
 * GetTable and passes it to EXPORT_CSV. On the first write the file gets a header, and a signature
 * of its sorted column names is saved to app settings under the file name plus "headers". Later
 * writes either append every row or, when a setting named after the file exists and checking is
 * requested, append only rows whose "id" is not yet in the file. Files whose name contains "form"
 * are archived and rewritten whenever that signature changes.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using static System.Environment;

namespace ValriNor
{
    class JsonToCSV
    {
        /// <summary>
        /// Builds a table with one column per outer key and numberOfRows blank rows, then fills
        /// each cell from the inner map, whose int keys are zero-based row indexes. Example: {"id":
        /// {0: 7, 2: 9}} with numberOfRows 3 gives three rows where rows 0 and 2 get an id value
        /// and row 1 stays DBNull. A row index below zero, or of numberOfRows or more, makes
        /// Rows[...] throw.
        /// </summary>
        public static DataTable GetTable(Dictionary<string, Dictionary<int, object>> allData, int numberOfRows)
        {
            DataTable result = new DataTable();
            // Column order follows the dictionary's key enumeration order, and each DataColumn
            // created from a name alone is typed string.
            IEnumerable<string> listofColumns = allData.Keys;
            result.Columns.AddRange(listofColumns.Select(c => new DataColumn(c)).ToArray());

            // Cells are set by row index below, so all rows must exist first and are added up
            // front, empty.
            for (int i = 0; i < numberOfRows; i++)
                result.Rows.Add();

            foreach (string col in allData.Keys)
            {
                foreach (var row in allData[col])
                {
                    result.Rows[row.Key][col] = row.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the table to "&lt;name&gt;.csv" in the Live Data folder, using the Delimiter,
        /// CultureInfo, UseDefaultLocation and Address_Remove_NewLines settings. A missing
        /// UseDefaultLocation or Address_Remove_NewLines setting returns null, and ToLower then
        /// throws. Whether the file exists when checked, the per-file setting, checkFilePlease and
        /// the file name pick one of four paths: create with a header, rewrite after a column
        /// change, append only unseen ids, or append all rows.
        /// </summary>
        public static void EXPORT_CSV(DataTable table, string nameoffile, Boolean checkFilePlease)
        {

            String sDelimiter = string.Format(ConfigurationManager.AppSettings["Delimiter"] );
       
            // The same settings-based culture and delimiter serve the first write, the rewrite and
            // the reading back of the existing file, so the file is parsed with the delimiter it
            // was written with.
            CsvConfiguration config = new CsvConfiguration(CultureInfo.GetCultureInfo(ConfigurationManager.AppSettings["CultureInfo"]))
            {
                CultureInfo = new System.Globalization.CultureInfo(ConfigurationManager.AppSettings["CultureInfo"]),
                Delimiter = ConfigurationManager.AppSettings["Delimiter"]
            };
            Console.WriteLine(config.CultureInfo.DateTimeFormat.ShortDatePattern);
            String path = "";
            // When the setting is "true" in any letter case, files go under Telrenix in the user's
            // Personal folder. Any other value is itself used as the base folder path.
            if (ConfigurationManager.AppSettings["UseDefaultLocation"].ToLower() == "true")
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Telrenix\\";
            }
            else
            {
                path = ConfigurationManager.AppSettings["UseDefaultLocation"];
            }


            // Folders nest as base, then Telrenix DataLake Support, then Live Data. The trailing
            // backslashes let file names be joined by plain concatenation.
            string DataLakeDir = path + "\\Telrenix DataLake Support\\";
            string LiveData_Path = DataLakeDir + "\\Live Data\\";
            string BackupData_Path = DataLakeDir + "\\Backup Data\\";
            // Creates the whole folder chain if it is absent and does nothing if it already
            // exists, so the checks and writes below find the folder.
            Directory.CreateDirectory(LiveData_Path);

            string fileName = nameoffile + ".csv";

            // First write for this name: a header plus all rows, then the column signature is
            // saved for later comparison.
            if (!File.Exists(LiveData_Path + fileName))
            {
                using (StreamWriter writer = File.CreateText(Path.Combine(LiveData_Path, fileName)))
                {
                    using (var csv = new CsvWriter(writer, config))
                    {
                        Console.WriteLine(csv.Configuration.CultureInfo);
                        // write columns
                        foreach (DataColumn column in table.Columns)
                        {
                            csv.WriteField(column.ColumnName);
                        }       

                        // Ends the header record so the first data row starts on its own line.
                        csv.NextRecord();

                        foreach (DataRow row in table.Rows)
                        {
                            for (var i = 0; i < table.Columns.Count; i++)
                            {

                                   // write in new row
                                if (ConfigurationManager.AppSettings["Address_Remove_NewLines"].ToLower() == "true")
                                {
                                    // Removes line feeds and turns carriage returns into spaces,
                                    // so "a\r\nb" becomes "a b" and "a\nb" becomes "ab". This
                                    // branch does not trim, and DBNull cells are written as empty
                                    // fields.
                                    csv.WriteField(row[i].ToString().Replace("\n", "").Replace("\r", " "));
                                }
                                else
                                {
                                    // With the setting off, values are only trimmed of surrounding
                                    // whitespace, so embedded line breaks stay inside the field
                                    // and CsvHelper quotes it.
                                    csv.WriteField(row[i].ToString().Trim());
                                }

                            }
                            csv.NextRecord();
                        }
                    }

                }
                List<string> columnNames = new List<string>();
                string headerSignature = "";
                foreach (DataColumn column in table.Columns)
                {
                    columnNames.Add(column.ColumnName);
                }
                // Sorting makes the signature ignore column order: columns id, name and columns
                // name, id both give "idname". The form branch builds the same sorted, joined
                // form, so the two can be compared as plain strings.
                columnNames.Sort();
                foreach (string columnName in columnNames)
                {
                    headerSignature = headerSignature + columnName;
                }
                // Stored under the file name plus "headers". The form branch reads this key back
                // through ConfigurationManager to detect column changes.
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings(nameoffile + "headers", headerSignature);
            }
            else
            {
                // Used for every append. HasHeaderRecord is false here because the file was found
                // to exist, so appended rows carry no header line and continue under the file's
                // existing one.
                var appendConfig = new CsvConfiguration(CultureInfo.GetCultureInfo(ConfigurationManager.AppSettings["CultureInfo"]))
                {
                    CultureInfo = new System.Globalization.CultureInfo(ConfigurationManager.AppSettings["CultureInfo"]),
                    HasHeaderRecord = !File.Exists(LiveData_Path + fileName),
                    Delimiter = ConfigurationManager.AppSettings["Delimiter"]
                };
                // Column checks and the id filter run only when app settings hold a key equal to
                // the file name and the caller asks for them. Otherwise all rows are appended as
                // they are.
                if (ConfigurationManager.AppSettings[nameoffile] != null && checkFilePlease == true)
                {
                    // Only files whose name contains "form" are checked for changed columns. New
                    // rows follow the file's column order when the names are the same. For the
                    // others, the caller must keep the same columns, because new rows with other
                    // names are appended in the incoming table's column order under the old header.
                    if(nameoffile.Contains("form"))
                    {
                        // Signature saved at the last create or rewrite. If none was saved it is
                        // null, which never equals the table's signature and so forces a rewrite.
                        string SettingsHeaderValues = ConfigurationManager.AppSettings[nameoffile + "headers"];
                        List<string> tableColumnNames = new List<string>();
                        string Tableheaders = "";
                        foreach (DataColumn column in table.Columns)
                        {
                            tableColumnNames.Add(column.ColumnName);
                        }
                        tableColumnNames.Sort();
                        foreach (string columnName in tableColumnNames)
                        {
                            Tableheaders = Tableheaders + columnName;
                        }

                        // Any added, removed or renamed column changes the signature, but
                        // reordering alone does not.
                        if (SettingsHeaderValues != Tableheaders)
                        {
                            // Moves the current file aside under the name Program.AppendTimeStamp
                            // returns, so the old rows are kept and a fresh file with the new
                            // header takes the original name.
                            File.Move(LiveData_Path + fileName, LiveData_Path + Program.AppendTimeStamp(fileName));

                            // The rewritten file holds only the incoming rows, and no id check is
                            // made against the moved file.
                            using (StreamWriter writer = File.CreateText(LiveData_Path + fileName))
                            {
                                using (var csv = new CsvWriter(writer, config))
                                {
                                    csv.Configuration.TypeConverterOptionsCache.GetOptions<decimal>().Formats = new[] { "." };
                                    // write columns
                                    foreach (DataColumn column in table.Columns)
                                    {
                                        csv.WriteField(column.ColumnName);
                                    }

                                    csv.NextRecord();

                                    foreach (DataRow row in table.Rows)
                                    {
                                        for (var i = 0; i < table.Columns.Count; i++)
                                        {

                                            // write in new row
                                            if (ConfigurationManager.AppSettings["Address_Remove_NewLines"].ToLower() == "true")
                                            {
                                                csv.WriteField(row[i].ToString().Replace("\n", "").Replace("\r", " "));
                                            }
                                            else
                                            {
                                                csv.WriteField(row[i].ToString().Trim());
                                            }

                                        }
                                        csv.NextRecord();
                                    }
                                }

                            }
                            string headerSignature = "";
                            foreach (string columnName in tableColumnNames)
                            {
                                headerSignature = headerSignature + columnName;
                            }
                            // tableColumnNames was sorted above, so this matches the form saved on
                            // the first write. Once it is recorded, the next call with the same
                            // columns takes the append path.
                            AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings(nameoffile + "headers", headerSignature);

                        }
                        else
                        {
                            // Loads the whole existing file into dt, taking column names from its
                            // header row, to learn its column order and the ids it already holds.
                            DataTable dt;
                            using (StreamReader reader = new StreamReader(LiveData_Path + fileName))
                            {
                                using (CsvReader csv = new CsvReader(reader, config))
                                {

                                    csv.Configuration.TypeConverterOptionsCache.GetOptions<decimal>().Formats = new[] { "." };
                                    using (var dr = new CsvDataReader(csv))
                                    {
                                        dt = new DataTable();

                                        dt.Load(dr);
                                    }
                                }
                            }

                            DataTable CleanTable = new DataTable();
                            foreach (DataColumn column in dt.Columns)
                            {
                                // The columns follow the file's header, which holds the same names,
                                // so each value lands under its own name. Types are copied from the
                                // incoming table, so appended values keep their original types
                                // until they are written.
                                CleanTable.Columns.Add(column.ColumnName, table.Columns[column.ColumnName].DataType);

                            }

                            // The file must have an "id" column, or Field throws. Contains below
                            // uses object Equals, so an id matches only when the value read from
                            // the file and the incoming value have the same type and are equal.
                            List<Object> existingIds = dt.AsEnumerable().Select(r => r.Field<Object>("id")).ToList();
                            foreach (DataRow row in table.Rows)
                            {
                                // Example: file ids 1 and 2 with incoming ids 2 and 3 append only
                                // the row with id 3. Ids are checked against the file only, not
                                // against each other, so two incoming rows sharing a new id are
                                // both appended.
                                if (!existingIds.Contains(row["id"]))
                                {
                                    DataRow dr = CleanTable.Rows.Add();
                                    foreach (DataColumn rowcol in CleanTable.Columns)
                                    {
                                        dr[rowcol.ColumnName] = row[rowcol.ColumnName];
                                    }
                                }

                            }
                            // Opens the file at its end for appending, and FileShare.Write lets
                            // other writers open it at the same time. Rows go out in CleanTable's
                            // column order, which here is the file's header order.
                            using (var fs = new FileStream(LiveData_Path + fileName, FileMode.Append, FileAccess.Write, FileShare.Write))
                            {
                                using (var sw = new StreamWriter(fs))
                                using (var cc = new CsvWriter(sw, appendConfig))
                                {
                                    cc.Configuration.Delimiter = ConfigurationManager.AppSettings["Delimiter"];
                                    cc.Configuration.TypeConverterOptionsCache.GetOptions<decimal>().Formats = new[] { "." };

                                    foreach (DataRow row in CleanTable.Rows)
                                    {
                                        for (var i = 0; i < CleanTable.Columns.Count; i++)
                                        {

                                            // write in new row
                                            if (ConfigurationManager.AppSettings["Address_Remove_NewLines"].ToLower() == "true")
                                            {
                                                cc.WriteField(row[i].ToString().Replace("\n", "").Replace("\r", " "));
                                            }
                                            else
                                            {
                                                cc.WriteField(row[i].ToString().Trim());
                                            }

                                        }
                                        cc.NextRecord();
                                    }
                                }
                                fs.Close();
                            }
                        }
                    }
                    else
                    {
                        DataTable dt;
                        using (StreamReader reader = new StreamReader(LiveData_Path + fileName))
                        {
                            using (CsvReader csv = new CsvReader(reader, config))
                            {

                                csv.Configuration.TypeConverterOptionsCache.GetOptions<decimal>().Formats = new[] { "." };
                                using (var dr = new CsvDataReader(csv))
                                {
                                    dt = new DataTable();

                                    dt.Load(dr);
                                }
                            }
                        }

                        DataTable CleanTable = new DataTable();
                        // When the incoming table holds the file's column names, the new rows follow
                        // the file's column order, so each value lands under its own name.
                        bool sameColumns = dt.Columns.Count == table.Columns.Count && dt.Columns.Cast<DataColumn>().All(column => table.Columns.Contains(column.ColumnName));
                        // Example: a file header of id,name with incoming columns name,id gives
                        // id,name. Incoming columns id,name,age give id,name,age, three fields per
                        // row under the two-name header.
                        foreach (DataColumn column in sameColumns ? dt.Columns : table.Columns)
                        {
                            CleanTable.Columns.Add(column.ColumnName, table.Columns[column.ColumnName].DataType);

                        }
                        // Same id filter as the form branch, so both the file and the incoming
                        // table need an "id" column.
                        List<Object> existingIds = dt.AsEnumerable().Select(r => r.Field<Object>("id")).ToList();
                        foreach (DataRow row in table.Rows)
                        {
                            if (!existingIds.Contains(row["id"]))
                            {
                                DataRow dr = CleanTable.Rows.Add();
                                foreach (DataColumn rowcol in CleanTable.Columns)
                                {
                                    dr[rowcol.ColumnName] = row[rowcol.ColumnName];
                                }
                            }

                        }

                        // Appends without a header. FileShare.Write lets other writers open the
                        // file while it is held.
                        using (var fs = new FileStream(LiveData_Path + fileName, FileMode.Append, FileAccess.Write, FileShare.Write))
                        {
                            using (var sw = new StreamWriter(fs))
                            using (var cc = new CsvWriter(sw, appendConfig))
                            {
                                cc.Configuration.TypeConverterOptionsCache.GetOptions<decimal>().Formats = new[] { "." };

                                foreach (DataRow row in CleanTable.Rows)
                                {
                                    for (var i = 0; i < CleanTable.Columns.Count; i++)
                                    {


                                        // write in new row
                                        if (ConfigurationManager.AppSettings["Address_Remove_NewLines"].ToLower() == "true")
                                        {
                                            cc.WriteField(row[i].ToString().Replace("\n", "").Replace("\r", " "));
                                        }
                                        else
                                        {
                                            cc.WriteField(row[i].ToString().Trim());
                                        }

                                    
                                    }
                                    cc.NextRecord();
                                }
                            }
                            fs.Close();
                        }
                    }

                }
                else
                {

                    // Fallback append: every incoming row in the table's own column order, with no
                    // header, no id check and no signature update.
                    using (var fs = new FileStream(LiveData_Path + fileName, FileMode.Append, FileAccess.Write, FileShare.Write))
                    {
                        using (var sw = new StreamWriter(fs))
                        using (var cc = new CsvWriter(sw, appendConfig))
                        {
                            cc.Configuration.TypeConverterOptionsCache.GetOptions<decimal>().Formats = new[] { "." };

                            foreach (DataRow row in table.Rows)
                            {
                                for (var i = 0; i < table.Columns.Count; i++)
                                {


                                    // write in new row
                                    if (ConfigurationManager.AppSettings["Address_Remove_NewLines"].ToLower() == "true")
                                    {
                                        cc.WriteField(row[i].ToString().Replace("\n", "").Replace("\r", " "));
                                    }
                                    else
                                    {
                                        cc.WriteField(row[i].ToString().Trim());
                                    }

                                 
                                }
                                cc.NextRecord();
                            }
                        }
                        fs.Close();
                    }

                }


            }


        }

        /// <summary>
        /// Shapes the column-keyed data into a table and exports it in one call. numberOfRows must
        /// be greater than every row index in the data.
        /// </summary>
        public static void CsvWriterfunc(Dictionary<String, Dictionary<int, Object>> allData, String nameoffile,  Int32 numberOfRows, Boolean checkFilePlease)
        {
            EXPORT_CSV(GetTable(allData, numberOfRows), nameoffile, checkFilePlease);
        }
    }
}
