/*
 * Target shape for ConverterFromJson.ConvertToMetilObject. Every list, the options map and the
 * runtime estimates object start initialized. A JSON document that omits those properties
 * therefore still yields empty collections rather than null members.
 */
using Cruiser.MetIL.Communication.Models;
using Oreo.Schema.V1009;
using Oreo.Schema.V1009.MetIL;
using Oreo.Schema.V1009.MetILInstructions;
using System.Collections.Generic;

namespace JsonConverterFromStream.Models
{
    public class MetilDocumentTemp
    {
        public List<MetILInstruction> Instructions { get; set; } = new List<MetILInstruction>();
        public List<MetilLink> Links { get; set; } = new List<MetilLink>();
        public List<MetILTrace> TraceLog { get; set; } = new List<MetILTrace>();
        public List<PlannerHint> Hints { get; set; } = new List<PlannerHint>();
        public List<ProbeAssignment> ProbeAssignments { get; set; } = new List<ProbeAssignment>();
        /// <summary>
        /// With object values, nested JSON objects and arrays come back as Newtonsoft
        /// JObject/JArray instances rather than typed models.
        /// </summary>
        public Dictionary<string, object> Options { get; set; } = new Dictionary<string, object>();
        public RuntimeEstimatesTemp RuntimeEstimates { get; set; } = new RuntimeEstimatesTemp();

    }
    public class RuntimeEstimatesTemp
    {
        public int TotalInstructionCount { get; set; }
        public int NumberMeasurePoints { get; set; }
        public int NumberScans { get; set; }
        public int NumberCalculations { get; set; }
        public List<Oreo.Schema.V1009.ToolAssemblyRef> ProbeIds { get; set; } = new List<Oreo.Schema.V1009.ToolAssemblyRef>();
        /// <summary>
        /// Unlike ProbeIds, these entries carry the tool assembly reference as a plain string next
        /// to a name.
        /// </summary>
        public List<RuntimeProbeData> Probes { get; set; } = new List<RuntimeProbeData>();
        public double TotalMeasureTime { get; set; }
        public double TotalMoveTime { get; set; }
        public double TotalScanTime { get; set; }
        public double TotalRoutineTime { get; set; }
    }
    public class RuntimeProbeData
    {
        public string ToolAssemblyRef { get; set; }
        public string Name { get; set; }
    }
}
