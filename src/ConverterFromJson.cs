/*
 * Static helpers turn JSON text into typed objects through Newtonsoft.Json and share no state, so
 * they can be called in any order. Each catches any exception and returns null instead of
 * throwing; parseTraceLog returns an empty string. Callers must therefore treat null or "" as
 * "could not read".
 */
using Cruiser.Metrology.Models.Analysis;
using JsonConverterFromStream.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JsonConverterFromStream
{
    public class ProbePair
    {
        public ProbePair() { }
        public string Key { get; set; }
        public string Value { get; set; }
    }
    public static class ConverterFromJson
    {
        public static MetilDocumentTemp ConvertToMetilObject(string metilStream)
        {
            try
            {
                return JsonConvert.DeserializeObject<MetilDocumentTemp>(metilStream);

            }
            catch (Exception)
            {

                return null;
            }
        }

        public static AnalysisDocument ConvertToAnalysisDocumentObject(string analysisStream)
        {
            try
            {
                return JsonConvert.DeserializeObject<AnalysisDocument>(analysisStream);

            }
            catch (Exception)
            {

                return null;
            }
        }

        public static Cruiser.Documents.Communication.Models.Metadata ConvertToMetadataObject(string metadataStream)
        {
            try
            {
                return JsonConvert.DeserializeObject<Cruiser.Documents.Communication.Models.Metadata>(metadataStream);
            }
            catch (Exception)
            {

                return null;
            }
        }

        public static Dictionary<string, string> ConvertToProbeList(string probeListStream)
        {
            try
            {
                // Expects a JSON array of objects with Key and Value properties. A duplicate key
                // makes ToDictionary throw, so the method returns null. A literal JSON null also
                // ends in null.
                var convertedObject = JsonConvert.DeserializeObject<List<KeyValuePair<string, string>>>(probeListStream);
                return convertedObject.ToDictionary(x => x.Key, x => x.Value);

            }
            catch (Exception)
            {

                return null;
            }
        }

        public static Dictionary<string, string> ConvertToMachineList(string machineListStream)
        {
            try
            {
                // Unlike the probe list, this expects one JSON object whose property names become
                // the keys.
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(machineListStream);

            }
            catch (Exception)
            {

                return null;
            }
        }

        public static string parseTraceLog(string stream)
        {
            try
            {
                JObject json = JsonConvert.DeserializeObject<JObject>(stream);
                // The null-conditional covers JSON text that is just null. If "Data" is present
                // but is not an object, the cast throws and the catch returns "".
                JObject traceLogObject = (JObject)json?.GetValue("Data");
                if (traceLogObject != null)
                {
                    if (traceLogObject.ContainsKey("discriminator"))
                    {
                        // For a string token, ToString gives the bare value without quotes.
                        return traceLogObject.GetValue("discriminator").ToString();
                    }
                }
                // Reached when "Data" or its "discriminator" property is absent.
                return "";
            }
            catch (Exception)
            {

                return "";
            }
        }
    }
}
