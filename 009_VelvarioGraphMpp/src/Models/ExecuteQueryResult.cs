/*
 * Flattens a HotChocolate QueryResult into plain dictionaries, lists and JSON error strings that
 * can be returned without the execution types. The constructor walks the top-level data and passes
 * nested maps to ConvertResultMapToDictionary and map lists to ConvertResultMapList. Those two
 * methods call each other recursively, so every nested ResultMap becomes a Dictionary and every
 * ResultMapList becomes a List of dictionaries. Each error is serialized on its own into one JSON
 * object string. When the source result has no data or no errors, the matching field is set to
 * null rather than left empty.
 */
using HotChocolate;
using HotChocolate.Execution;
using HotChocolate.Execution.Processing;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Velvario.Graph.Mpp.Models
{
    /// <summary>
    /// Represents the result of a GraphQL query brought in from HotChocolate's QueryResult into something easier to return.
    /// </summary>
    public class ExecuteQueryResult
    {
        /// <summary>
        /// Starts empty so the constructor can add keys straight away; it is replaced by null when
        /// the query returned no data, so Data can be null.
        /// </summary>
        private Dictionary<string, object> _data = new Dictionary<string, object>();
        private List<string> _errors = new List<string>();

        public IReadOnlyDictionary<string, object> Data => _data;

        /// <summary>
        /// The null check is needed because the constructor nulls the list when the query result
        /// carried no errors; in that case this is false while Errors itself returns null.
        /// </summary>
        public bool HasErrors => _errors != null && _errors.Count > 0;

        public IReadOnlyList<string> Errors => _errors;

        /// <summary>
        /// Constructor that takes in a QueryResult and creates a simpler version of it.
        /// </summary>
        public ExecuteQueryResult(QueryResult queryResult)
        {
            //Populate the simpler Data structure
            if (queryResult.Data == null)
            {
                _data = null;
            }
            else
            {
                // Map and list values are converted at the top level; any other top-level value
                // (a scalar field such as version) is copied as it is.
                foreach (var result in queryResult.Data)
                {
                    if (result.Value is ResultMap)
                    {
                        var subResult = result.Value as ResultMap;
                        _data[result.Key] = ConvertResultMapToDictionary(subResult);
                    }
                    else if (result.Value is ResultMapList)
                    {
                        var resultMapList = result.Value as ResultMapList;
                        _data[result.Key] = ConvertResultMapList(resultMapList);
                    }
                    else
                    {
                        _data[result.Key] = result.Value;
                    }
                }
            }

            //Populate the Errors list
            if (queryResult.Errors == null)
            {
                _errors = null;
            }
            else
            {
                foreach (IError err in queryResult.Errors)
                {
                    var errMessage = err.Message;
                    var errCode = err.Code;
                    // The path is kept in its string form, and a missing path gives null.
                    var errPath = err.Path?.ToString();

                    // Each error becomes one JSON object holding the message, code, path,
                    // line/column pairs, extensions and exception text; missing members are
                    // written as JSON null rather than left out.
                    var jsonString = JsonSerializer.Serialize(new
                    {
                        Message = errMessage,
                        Code = errCode,
                        Path = errPath,
                        Locations = err.Locations?.Select(l => new { l.Line, l.Column }),
                        Extensions = err.Extensions,
                        Exception = err.Exception?.ToString()
                    });

                    _errors.Add(jsonString);
                }
            }
        }

        public static Dictionary<string, object> ConvertResultMapToDictionary(IResultMap resultMap)
        {
            var dict = new Dictionary<string, object>();

            // A null map gives an empty dictionary rather than null, so every entry of a converted
            // list is a dictionary.
            if (resultMap == null) { return dict; }

            foreach (ResultValue item in resultMap)
            {
                // Slots not marked initialized produce no key at all, so the dictionary can have
                // fewer keys than the map has slots.
                if (!item.IsInitialized) { continue; }

                if (item.Value is ResultMapList)
                {
                    dict[item.Name] = ConvertResultMapList(item.Value as ResultMapList);
                }
                else if (item.Value is ResultMap)
                {
                    dict[item.Name] = ConvertResultMapToDictionary(item.Value as ResultMap);
                }
                else
                {
                    dict[item.Name] = item.Value;
                }
            }

            return dict;
        }

        /// <summary>
        /// Keeps the order of the source list, so a list of three maps gives a list of three
        /// dictionaries in the same positions; a null entry becomes an empty dictionary.
        /// </summary>
        public static List<object> ConvertResultMapList(ResultMapList resultMapList)
        {
            var list = new List<object>();

            foreach (IResultMap subResultMap in resultMapList)
            {
                var dict = ConvertResultMapToDictionary(subResultMap);
                list.Add(dict);
            }

            return list;
        }
    }
}
