/*
 * Picks a converter from the first argument, reads JSON from the file named by the second argument
 * or from standard input, and prints the converted result as indented JSON. An unknown or missing
 * mode prints usage and exits with 2; otherwise it exits with 0.
 */
using Newtonsoft.Json;
using System;
using System.IO;

namespace JsonConverterFromStream.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Func<string, object> convert;
            // With no arguments the switch value is null, which no case matches, so it falls to
            // the usage message.
            switch (args.Length > 0 ? args[0] : null)
            {
                case "metil":
                    convert = ConverterFromJson.ConvertToMetilObject;
                    break;
                case "analysis":
                    convert = ConverterFromJson.ConvertToAnalysisDocumentObject;
                    break;
                case "metadata":
                    convert = ConverterFromJson.ConvertToMetadataObject;
                    break;
                case "probes":
                    convert = ConverterFromJson.ConvertToProbeList;
                    break;
                case "machines":
                    convert = ConverterFromJson.ConvertToMachineList;
                    break;
                case "tracelog":
                    convert = ConverterFromJson.parseTraceLog;
                    break;
                default:
                    Console.Error.WriteLine("usage: example metil|analysis|metadata|probes|machines|tracelog [file.json]");
                    return 2;
            }
            // Input is read only after the mode is accepted, so a bad mode never waits on standard
            // input.
            var json = args.Length > 1 ? File.ReadAllText(args[1]) : Console.In.ReadToEnd();
            // A null result, such as the tests show for malformed input, serializes as the text
            // null.
            Console.WriteLine(JsonConvert.SerializeObject(convert(json), Formatting.Indented));
            return 0;
        }
    }
}
