/*
 * Flattens JSON records, as parsed by JsonConverter into tokens, into a column table keyed by
 * column name and then by row number, and lists the column names that a sample record yields. A
 * caller parses text with JsonConverter, then passes the parsed object to JsonDataCollector with
 * the key of the records to read. It gets back the columns under "Item1" and the number of rows
 * written under "Item2". Column names from an earlier call can be passed back as oldheaders so
 * those columns are present even when no new record fills them. JsonHeaderCollector walks one
 * record's properties with similar type rules but builds object-list names differently.
 */
using CsvHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValriNor
{
    /// <summary>
    /// Has only static methods and no fields, so each call to JsonDataCollector builds its own
    /// table from scratch.
    /// </summary>
    class JsonCollectorDict
    {
        /// <summary>
        /// With Newtonsoft.Json the dictionary's values come back as JSON tokens (objects, arrays
        /// or plain values), which is what JsonDataCollector reads under json[filter]; text whose
        /// top level is not a JSON object makes this throw.
        /// </summary>
        public static dynamic JsonConverter(string jsonContent)
        {
            return JsonConvert.DeserializeObject<Dictionary<string, dynamic>>(jsonContent);
        }
        /// <summary>
        /// i indexes source records and j counts output rows; the two drift apart once a record
        /// with a list of objects spreads over several rows. Each column maps a row number to a
        /// value, and a row with no value for a column has no entry there unless the list expansion
        /// below fills it with null.
        /// </summary>
        public static Dictionary<string, dynamic> JsonDataCollector(dynamic json, string filter, List<string> oldheaders)
        {
            var dataDict = new Dictionary<string, Dictionary<int, dynamic>>();
            // Each old header gets a placeholder row 99999 so the column exists before any record
            // is read; the placeholder is removed again after the loop.
            bool isOldHeaders = false;
            if (oldheaders != null)
            {
                foreach (var item in oldheaders)
                {
                    var newDictInDict = new Dictionary<int, dynamic> { { 99999, "" } };
                    dataDict.Add(item, newDictInDict);
                }
                isOldHeaders = true;
            }
            List<string> newheaders = null;
            bool isPage = false;
            int i = 0;
            int j = 0;
            // With "page" the value under filter is a single object, so its properties form one
            // row and the loop stops after its first pass; if that object has no properties the
            // loop never runs and 0 rows are reported.
            if (filter == "page")
            {
                isPage = true;
            }
            foreach (var item in json[filter])
            {
                List<Dictionary<string, dynamic>> CollectCFObjects = new List<Dictionary<string, dynamic>>();
                Dictionary<string, List<dynamic>> jsonDictLists = new Dictionary<string, List<dynamic>>();
                int itemLength = 0;
                dynamic jsonitem;
                // With "data" the value is an array and element i is the record for this pass; any
                // other filter reads the properties of json[filter] itself on each pass.
                if (filter == "data")
                {
                    jsonitem = json[filter][i].Properties();
                }
                else
                {
                    jsonitem = json[filter].Properties();
                }


                foreach (var jsonitemlink in jsonitem)
                {
                    var jsonitemProperty = (JProperty)jsonitemlink;
                    // type is the token kind name such as "Array" or "Object", while valueClass is
                    // the runtime class, used below to tell objects and arrays apart.
                    var type = jsonitemProperty.Value.Type.ToString();
                    string propertyValue = "";
                    var valueClass = jsonitemProperty.Value.GetType();
                    // Null and empty arrays both store an empty string; catching empty arrays here
                    // also keeps the object-list branch from reading element 0 of an empty array.
                    if (type == "Null" || (type == "Array" && jsonitemProperty.Value.Count() == 0))
                    {
                        if (dataDict.Keys.Contains(jsonitemProperty.Name))
                            dataDict[jsonitemProperty.Name][j] = "";
                        else
                        {
                            var newDict = new Dictionary<int, dynamic> { { j, "" } };
                            dataDict.Add(jsonitemProperty.Name, newDict);
                        }
                    }
                    else if (type == "String" || type == "Integer" || type == "Float" || type == "Date" || type == "Boolean")
                    {
                        Console.WriteLine("Property is a boolean");
                        // Plain values are stored as the token itself, not turned into a string,
                        // and the indexer overwrites whatever row j already holds for that name.
                        if (dataDict.Keys.Contains(jsonitemProperty.Name))
                            dataDict[jsonitemProperty.Name][j] = jsonitemProperty.Value;
                        else
                        {
                            var newDict = new Dictionary<int, dynamic> { { j, jsonitemProperty.Value } };
                            dataDict.Add(jsonitemProperty.Name, newDict);
                        }
                    }

                    else if (valueClass == typeof(JObject))
                    {
                        // Keys of a nested object become columns without a prefix. If such a key
                        // matches another column filled for this record, the record's own value
                        // stays: a nested key fills row j only when it is free, and the record's
                        // own properties overwrite it.
                        var jObjectAsDict = jsonitemProperty.Value.ToObject<Dictionary<string, dynamic>>();
                        foreach (var jData in jObjectAsDict)
                        {
                            if (dataDict.Keys.Contains(jData.Key))
                            {
                                if (!dataDict[jData.Key].ContainsKey(j))
                                    dataDict[jData.Key].Add(j, jData.Value);
                            }
                            else
                            {
                                var newDict = new Dictionary<int, dynamic> { { j, jData.Value } };
                                dataDict.Add(jData.Key, newDict);
                            }

                        }
                    }
                    else if (valueClass == typeof(JArray) && jsonitemProperty.Value[0].GetType() == typeof(JObject))
                    { // all CF Objects

                        // Each custom_fields element adds one column named by its "name" with its
                        // "value" in row j; Add throws if that column already holds row j, as with
                        // two fields of the same name in one record.
                        if (jsonitemProperty.Name == "custom_fields")
                        {
                            foreach (var item1 in jsonitemProperty.Value)
                            {
                                var cfDict = item1.ToObject<Dictionary<string, dynamic>>();
                                string keyName = cfDict["name"];
                                if (dataDict.Keys.Contains(keyName))
                                {
                                    dataDict[cfDict["name"]].Add(j, cfDict["value"]);
                                }
                                else
                                {
                                    var fieldDict = new Dictionary<int, dynamic>();
                                    fieldDict.Add(j, cfDict["value"]);
                                    dataDict.Add(cfDict["name"], fieldDict);
                                }
                            }

                        }
                        else if (jsonitemProperty.Value.Count() > 0)
                        {

                            // Other object lists add nothing to row j here; each element becomes a
                            // dictionary whose keys are prefixed with the property name and "_",
                            // so a list named items with key id gives column items_id, and each
                            // element later gets its own row.
                            foreach (var item1 in jsonitemProperty.Value)
                            { // multi-CF example 

                                var collectCFValues = new Dictionary<string, dynamic>();
                                var collectCF = item1.ToObject<Dictionary<string, dynamic>>();
                                foreach (var item3 in collectCF.Keys)
                                {
                                    var value = collectCF[item3];

                                    collectCFValues.Add(jsonitemProperty.Name + "_" + item3, value);

                                }
                                CollectCFObjects.Add(collectCFValues);
                                itemLength += 1;
                            }
                        }
                    }
                    else if (valueClass == typeof(JArray) && type == "Array")
                    {
                        if (jsonitemProperty.Value != null)
                        {
                            // Every item is appended followed by ";" and the whole text is stored
                            // as one value in the column named after the property.
                            foreach (var item2 in jsonitemProperty.Value)
                            {
                                propertyValue += item2 + ";";
                            }
                            if (dataDict.Keys.Contains(jsonitemProperty.Name))
                                dataDict[jsonitemProperty.Name][j] = propertyValue;
                            else
                            {
                                var newDict = new Dictionary<int, dynamic> { { j, propertyValue } };
                                dataDict.Add(jsonitemProperty.Name, newDict);
                            }

                        }
                        else
                        {
                            if (dataDict.Keys.Contains(jsonitemProperty.Name))
                                dataDict[jsonitemProperty.Name].Add(j, "");
                            else
                            {
                                var newDict = new Dictionary<int, dynamic> { { j, "" } };
                                dataDict.Add(jsonitemProperty.Name, newDict);
                            }
                        }

                    }
                    else
                    {

                    }


                }


                // Offset from j of the row being filled for the current list element.
                int countBonusRows = 0;

                
                // Worked case: a record at row j with a list of three objects spreads over rows j,
                // j+1 and j+2; element k's prefixed values go to row j+k and the record's other
                // columns are copied from row j into each of those rows.
                if (itemLength > 0)
                {
                    // Columns to copy are all known columns except the prefixed keys of this
                    // record's list elements, which carry their own value per row.
                    newheaders = new List<string>(dataDict.Keys);
                    foreach (var item1 in CollectCFObjects)
                    {
                        foreach (var key in item1.Keys)
                        {
                            if (newheaders.Contains(key))
                            {
                                newheaders.Remove(key);
                            }
                        }
                    }
                    // Elements of two lists in one record are not paired: a list of 2 and then a
                    // list of 1 fill rows j to j+2, with the second list's values only in row j+2.
                    foreach (var item1 in CollectCFObjects)
                    {
                        foreach (var newheader in newheaders)
                        {
                            try
                            {
                                // For k = 0 this assigns row j to itself and only proves row j
                                // exists; a column with no row j, such as an old header or one
                                // filled only by earlier records, throws here and again in the
                                // first fallback, so the last fallback stores null in row j and
                                // later offsets copy that null.
                                dataDict[newheader][j + countBonusRows] = dataDict[newheader][j];

                            }
                            catch (Exception e)
                            {
                                Console.WriteLine("check pint4");
                                Console.WriteLine(e.Message);
                                try
                                {
                                    dataDict[newheader].Add(j + countBonusRows, dataDict[newheader][j]);
                                }
                                catch (Exception error)
                                {
                                    Console.WriteLine("check pint3");
                                    Console.WriteLine(error.Message);
                                    dataDict[newheader].Add(j + countBonusRows, null);
                                }
                               


                            }


                        }
                        // Element k's prefixed values go into row j+k, and a prefixed column is
                        // created the first time any record shows it.
                        foreach (var item2 in item1)
                        { // write json value into headers
                            try
                            {
                                if (dataDict.Keys.Contains(item2.Key))
                                {

                                    dataDict[item2.Key][j + countBonusRows] = item2.Value;
                                }
                                else
                                {
                                    var newDictInDict = new Dictionary<int, dynamic>();
                                    newDictInDict.Add(j + countBonusRows, item2.Value);
                                    dataDict.Add(item2.Key, newDictInDict);
                                }


                            }
                            catch (Exception e)
                            {
                                if (dataDict.Keys.Contains(item2.Key))
                                    dataDict[item2.Key].Add(j + countBonusRows, item2.Value);
                                else
                                {
                                    var newDictInDict = new Dictionary<int, dynamic>();
                                    newDictInDict.Add(j + countBonusRows, item2.Value);
                                    dataDict.Add(item2.Key, newDictInDict);
                                }
                            }
                        }
                        countBonusRows += 1;
                    }
                    // Together with the step after it, j advances by itemLength when a list spread
                    // the record, for example from 0 to 3 for three elements, and by 1 otherwise.
                    j += itemLength - 1;
                }


                j += 1;
                i += 1;
                if (isPage)
                    break;



            }
            // Once its placeholder is removed, an old header no record filled stays in the result
            // as an empty column.
            if (isOldHeaders)
            {
                foreach (var item in oldheaders)
                {
                    dataDict[item].Remove(99999);
                }
            }
            // "Item1" holds the columns and "Item2" the row count, which is also the next free row
            // number.
            var result = new Dictionary<string, dynamic>();
            result.Add("Item1", dataDict);
            result.Add("Item2", j);
            return result;
        }
        /// <summary>
        /// Lists column names from a sample record's properties. The names follow other rules than
        /// JsonDataCollector: object-list columns use a space instead of "_".
        /// </summary>
        public static dynamic JsonHeaderCollector(dynamic jsonforHeaders)
        {
            // Names go into a list with no duplicate check, so a nested object key equal to
            // another property name appears twice.
            var jsonHeaderKeys = new List<string>();
            // Each item is cast to JProperty, so the argument must be a record's properties, such
            // as Properties() of one data element.
            foreach (var item in jsonforHeaders)
            {
                var jsonitemPropertyHeader = (JProperty)item;
                var valueClass = jsonitemPropertyHeader.Value.GetType();
                var typeofList = jsonitemPropertyHeader.Value.Type.ToString();
                if (typeofList == "Null" || typeofList == "String" || typeofList == "Integer" || typeofList == "Float" || typeofList == "Date" || typeofList == "Boolean")
                {
                    jsonHeaderKeys.Add(jsonitemPropertyHeader.Name);
                }
                else if (valueClass == typeof(JObject))
                {
                    // Nested object keys are listed without a prefix, the same names
                    // JsonDataCollector gives them.
                    var jObjectAsDict = jsonitemPropertyHeader.Value.ToObject<Dictionary<string, dynamic>>();
                    foreach (var jData in jObjectAsDict)
                    {
                        jsonHeaderKeys.Add(jData.Key);
                    }
                }
                else if (valueClass == typeof(JArray) && jsonitemPropertyHeader.Value.Count() > 0 && jsonitemPropertyHeader.Value[0].GetType() == typeof(JObject))
                {
                    // One name per custom_fields element, taken from its "name" value.
                    if (jsonitemPropertyHeader.Name == "custom_fields")
                    {
                        foreach (var item1 in jsonitemPropertyHeader.Value)
                        {
                            var cfDict = item1.ToObject<Dictionary<string, dynamic>>();
                            jsonHeaderKeys.Add(cfDict["name"]);

                        }
                    }
                    else
                    {
                        // Only the first element's keys are listed, so a later element with extra
                        // keys yields columns that JsonDataCollector fills but this list lacks.
                        foreach (var item1 in jsonitemPropertyHeader.Value)
                        {
                            var jObjectAsDict = item1.ToObject<Dictionary<string, dynamic>>();
                            foreach (string key in jObjectAsDict.Keys)
                            {
                                jsonHeaderKeys.Add(jsonitemPropertyHeader.Name + " " + key);
                            }
                            break;
                        }
                    }

                }
                else if (valueClass == typeof(JArray) && typeofList == "Array")
                {
                    if (jsonitemPropertyHeader.Value != null)
                    {
                        // Primitive and empty arrays are one column named after the property.
                        jsonHeaderKeys.Add(jsonitemPropertyHeader.Name);
                    }

                    else
                    {
                        jsonHeaderKeys.Add("");
                    }

                }
                else
                {

                }
            }
            // The list is returned as dynamic, in the order the properties and their keys were
            // met.
            return jsonHeaderKeys;
        }    
    }
}
