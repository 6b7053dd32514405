/*
 * Checks the JSON-to-CSV path piece by piece. JsonCollectorDict.JsonConverter parses the text, and
 * JsonDataCollector turns the array under a key into columns, each a map from row index to value
 * (Item1), with a count in Item2. JsonHeaderCollector names those columns from one record, and
 * JsonToCSV.CsvWriterfunc writes such columns to a data set's file in Live Data.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace ValriNor.Tests
{
    public class JsonToCsvTests
    {
        [Fact]
        public void JsonDataCollectorFlattensRecordsIntoColumns()
        {
            // Record 1 has two lines, so it spreads over rows 0 and 1, and record 2 lands on row
            // 2; Item2 is expected to be 3 to match.
            var json = JsonCollectorDict.JsonConverter(@"{""data"": [
                {""id"": 1, ""customer"": {""code"": ""C1""}, ""custom_fields"": [{""name"": ""Priority"", ""value"": ""High""}],
                 ""lines"": [{""product"": ""P1""}, {""product"": ""P2""}], ""tags"": [""a"", ""b""], ""notes"": null},
                {""id"": 2, ""customer"": {""code"": ""C2""}, ""custom_fields"": [], ""lines"": [], ""tags"": [], ""notes"": ""n""}]}");
            var result = JsonCollectorDict.JsonDataCollector(json, "data", new List<string>());
            var columns = (Dictionary<string, Dictionary<int, object>>)result["Item1"];
            string Cell(string column, int row) => columns[column][row].ToString();

            Assert.Equal(3, (int)result["Item2"]);
            // The column order is part of the expected result. Keys of a nested object appear bare
            // (code), and each custom_fields entry becomes a column named by its name. Arrays of
            // objects get the array name as a prefix, and custom_fields and lines also keep
            // columns of their own.
            Assert.Equal(new[] { "id", "code", "Priority", "tags", "notes", "lines_product", "custom_fields", "lines" }, columns.Keys);
            Assert.Equal("C1", Cell("code", 0));
            Assert.Equal("High", Cell("Priority", 0));
            Assert.Equal(new[] { "P1", "P2" }, new[] { Cell("lines_product", 0), Cell("lines_product", 1) });
            // Row 1 repeats the record's plain values next to its second line, and a primitive
            // array is joined with a semicolon after each item.
            Assert.Equal(new[] { "1", "C1", "a;b;" }, new[] { Cell("id", 1), Cell("code", 1), Cell("tags", 1) });
            // A null value becomes an empty cell.
            Assert.Equal("", Cell("notes", 0));
            // Empty arrays give empty cells in row 2.
            Assert.Equal(new[] { "2", "C2", "", "", "n" }, new[] { Cell("id", 2), Cell("code", 2), Cell("tags", 2), Cell("lines", 2), Cell("notes", 2) });

            // A nested object's key that is also the record's own property keeps the record's value.
            var clash = JsonCollectorDict.JsonConverter(@"{""data"": [{""id"": 1, ""customer"": {""id"": 5}}, {""customer"": {""id"": 6}, ""id"": 2}]}");
            // The record's own id wins whether it comes before or after the nested object.
            var ids = ((Dictionary<string, Dictionary<int, object>>)JsonCollectorDict.JsonDataCollector(clash, "data", new List<string>())["Item1"])["id"];
            Assert.Equal(new[] { "1", "2" }, ids.Values.Select(id => id.ToString()));
        }

        [Fact]
        public void JsonHeaderCollectorNamesTheColumnsThatJsonDataCollectorFills()
        {
            var json = JsonCollectorDict.JsonConverter(@"{""data"": [
                {""id"": 1, ""price"": 2.5, ""customer"": {""code"": ""C1""}, ""tags"": [""a"", ""b""], ""lines"": [], ""notes"": null}]}");
            var columns = (Dictionary<string, Dictionary<int, object>>)JsonCollectorDict.JsonDataCollector(json, "data", new List<string>())["Item1"];

            Assert.Equal("2.5", columns["price"][0].ToString());
            // The header taken from one record must equal the data columns in both content and
            // order, so the header line and the rows written under it line up.
            Assert.Equal(columns.Keys, JsonCollectorDict.JsonHeaderCollector(json["data"][0]));
        }

        static Dictionary<string, Dictionary<int, object>> Table(params string[][] columns)
        {
            // Each array is one column: its first item is the name and the rest are values by row,
            // so new[] { "id", "1" } gives column id with row 0 holding "1".
            return columns.ToDictionary(column => column[0], column => column.Skip(1).Select((value, row) => new { value, row }).ToDictionary(cell => cell.row, cell => (object)cell.value));
        }

        [Fact]
        public void FormFileRotatesWhenItsColumnsChangeAndOtherwiseAppendsOnlyNewIds()
        {
            using (var scenario = new Scenario())
            {
                // Starts the first file for form 5, with columns id and a.
                JsonToCSV.CsvWriterfunc(Table(new[] { "id", "1" }, new[] { "a", "x" }), "form_id_5", 1, true);
                AppOptionsandSettingsForConsoleMemory.AddOrUpdateAppSettings("form_id_5", "1");
                // A third column appears, so the old file is renamed with a timestamp and a new
                // file starts with the new header.
                JsonToCSV.CsvWriterfunc(Table(new[] { "id", "2" }, new[] { "a", "y" }, new[] { "b", "z" }), "form_id_5", 1, true);

                var rotated = Directory.GetFiles(scenario.LiveData, "form_id_5_*.csv");
                Assert.Matches(@"form_id_5_\d{17}\.csv$", Assert.Single(rotated));
                Assert.Equal(new[] { "id,a", "1,x" }, File.ReadAllLines(rotated[0]));
                var current = Path.Combine(scenario.LiveData, "form_id_5.csv");
                Assert.Equal(new[] { "id,a,b", "2,y,z" }, File.ReadAllLines(current));

                // Page 2 holds ids 2 and 3; id 2 is already in the file, so only 3 is appended.
                JsonToCSV.CsvWriterfunc(Table(new[] { "id", "2", "3" }, new[] { "a", "y", "w" }, new[] { "b", "z", "v" }), "form_id_5", 2, true);
                Assert.Equal(new[] { "id,a,b", "2,y,z", "3,w,v" }, File.ReadAllLines(current));

                // The columns arrive in another order, but the row is written in the file's order
                // id, a, b, giving 4,u,t.
                JsonToCSV.CsvWriterfunc(Table(new[] { "b", "t" }, new[] { "id", "4" }, new[] { "a", "u" }), "form_id_5", 1, true);
                Assert.Equal(new[] { "id,a,b", "2,y,z", "3,w,v", "4,u,t" }, File.ReadAllLines(current));
            }
        }
    }
}
