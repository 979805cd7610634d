// Stand-ins for the schema assemblies of the program that sends the JSON, which no registry
// serves. They hold only the types the library names, with no members, since it calls none;
// where the real assemblies are at hand, they replace the reference to this project.

namespace Oreo.Schema.V1009
{
    public class ToolAssemblyRef
    {
    }
}

namespace Oreo.Schema.V1009.MetIL
{
    public class MetILTrace
    {
    }

    public class PlannerHint
    {
    }

    public class ProbeAssignment
    {
    }
}

namespace Oreo.Schema.V1009.MetILInstructions
{
    public class MetILInstruction
    {
    }
}

namespace Cruiser.MetIL.Communication.Models
{
    public class MetilLink
    {
    }
}

namespace Cruiser.Metrology.Models.Analysis
{
    public class AnalysisDocument
    {
    }
}

namespace Cruiser.Documents.Communication.Models
{
    public class Metadata
    {
    }
}
