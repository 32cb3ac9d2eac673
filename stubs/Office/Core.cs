// Stand-in for the shared Office library (Microsoft.Office.Core), which needs Office installed:
// the tri-state flag the PowerPoint calls take.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}
