/*
 * xUnit tests that pin down how each ConverterFromJson method turns a JSON string into its result.
 * They cover a full MetIL document, absent versus explicit null collections, probe lists built
 * from Key/Value pairs, machine lists built from a plain object, and trace log discriminators.
 * Malformed or wrongly shaped input makes every converter answer null, except parseTraceLog, which
 * answers empty text.
 */
using Xunit;

namespace JsonConverterFromStream.Tests
{
    public class ConverterFromJsonTests
    {
        [Fact]
        public void ConvertToMetilObjectReadsItemsOptionsAndEstimates()
        {
            // The input has two empty instructions, one option, and estimates holding one probe id
            // and two probes.
            var json = "{\"Instructions\":[{},{}],\"Options\":{\"Mode\":\"fast\"},\"RuntimeEstimates\":"
                + "{\"NumberScans\":3,\"TotalRoutineTime\":12.5,\"ProbeIds\":[{}],"
                + "\"Probes\":[{\"ToolAssemblyRef\":\"T1\",\"Name\":\"Star\"},{\"ToolAssemblyRef\":\"T2\",\"Name\":\"Disc\"}]}}";

            var document = ConverterFromJson.ConvertToMetilObject(json);

            Assert.Equal(2, document.Instructions.Count);
            Assert.Equal("fast", document.Options["Mode"]);
            Assert.Equal(3, document.RuntimeEstimates.NumberScans);
            Assert.Equal(12.5, document.RuntimeEstimates.TotalRoutineTime);
            Assert.Single(document.RuntimeEstimates.ProbeIds);
            // ConvertAll shows that Probes is a List whose order follows the JSON array.
            Assert.Equal(new[] { "T1", "T2" }, document.RuntimeEstimates.Probes.ConvertAll(p => p.ToolAssemblyRef));
            Assert.Equal("Disc", document.RuntimeEstimates.Probes[1].Name);
        }

        [Fact]
        public void ConvertToMetilObjectKeepsAbsentCollectionsEmptyButSetsExplicitNull()
        {
            // Keys missing from the JSON leave collections empty rather than null, but an explicit
            // null overwrites the property.
            var document = ConverterFromJson.ConvertToMetilObject("{\"Links\":null}");

            Assert.Empty(document.Instructions);
            Assert.Empty(document.Options);
            Assert.Null(document.Links);
        }

        [Fact]
        public void ConvertToAnalysisDocumentObjectReadsAnObject()
        {
            // Only a non-null result is checked; no field of the input is asserted.
            Assert.NotNull(ConverterFromJson.ConvertToAnalysisDocumentObject("{\"Name\":\"Bore\"}"));
        }

        [Fact]
        public void ConvertToMetadataObjectReadsAnObject()
        {
            Assert.NotNull(ConverterFromJson.ConvertToMetadataObject("{\"Author\":\"QA\"}"));
        }

        [Fact]
        public void ConvertToProbeListKeysThePairs()
        {
            var probes = ConverterFromJson.ConvertToProbeList("[{\"Key\":\"P1\",\"Value\":\"Star\"},{\"Key\":\"P2\",\"Value\":\"Disc\"}]");

            Assert.Equal(2, probes.Count);
            Assert.Equal("Star", probes["P1"]);
            Assert.Equal("Disc", probes["P2"]);
        }

        /// <summary>
        /// A repeated key in the pair array makes the whole result null rather than keeping one
        /// value, and so does a JSON null.
        /// </summary>
        [Theory]
        [InlineData("[{\"Key\":\"P1\",\"Value\":\"Star\"},{\"Key\":\"P1\",\"Value\":\"Disc\"}]")]
        [InlineData("null")]
        public void ConvertToProbeListAnswersNullOnARepeatedKeyOrNoList(string json)
        {
            Assert.Null(ConverterFromJson.ConvertToProbeList(json));
        }

        [Fact]
        public void ConvertToMachineListReadsTheObjectAndKeepsTheLaterRepeat()
        {
            // Unlike the pair array, a repeated key in object form is kept: the later M1 value
            // Gantry wins and the count stays 2.
            var machines = ConverterFromJson.ConvertToMachineList("{\"M1\":\"Bridge\",\"M2\":\"Arm\",\"M1\":\"Gantry\"}");

            Assert.Equal(2, machines.Count);
            Assert.Equal("Gantry", machines["M1"]);
            Assert.Equal("Arm", machines["M2"]);
        }

        [Fact]
        public void ParseTraceLogAnswersTheDiscriminator()
        {
            Assert.Equal("MoveTo", ConverterFromJson.parseTraceLog("{\"Data\":{\"discriminator\":\"MoveTo\"}}"));
        }

        /// <summary>
        /// No Data, Data that is not an object, Data without a discriminator, and a null
        /// discriminator each give empty text.
        /// </summary>
        [Theory]
        [InlineData("{}")]
        [InlineData("{\"Data\":\"text\"}")]
        [InlineData("{\"Data\":{}}")]
        [InlineData("{\"Data\":{\"discriminator\":null}}")]
        public void ParseTraceLogAnswersEmptyTextWithoutADiscriminator(string json)
        {
            Assert.Equal("", ConverterFromJson.parseTraceLog(json));
        }

        /// <summary>
        /// One input is truncated JSON and the other is valid JSON of the wrong shape; neither
        /// throws.
        /// </summary>
        [Theory]
        [InlineData("{\"Data\":")]
        [InlineData("true")]
        public void MalformedOrMismatchedJsonAnswersNull(string json)
        {
            Assert.Null(ConverterFromJson.ConvertToMetilObject(json));
            Assert.Null(ConverterFromJson.ConvertToAnalysisDocumentObject(json));
            Assert.Null(ConverterFromJson.ConvertToMetadataObject(json));
            Assert.Null(ConverterFromJson.ConvertToProbeList(json));
            Assert.Null(ConverterFromJson.ConvertToMachineList(json));
            Assert.Equal("", ConverterFromJson.parseTraceLog(json));
        }
    }
}
