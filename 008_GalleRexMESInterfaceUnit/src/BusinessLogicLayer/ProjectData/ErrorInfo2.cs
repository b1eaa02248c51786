/*
 * Declares an empty class with no members or behavior.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class ErrorInfo2
    {
    }
}
