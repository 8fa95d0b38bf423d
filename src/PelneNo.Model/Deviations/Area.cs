/*
 * Declares the Area type in the deviations namespace with no members.
 */
namespace PelneNo.Model.Deviations
{
    public class Area
    {
    }
}
