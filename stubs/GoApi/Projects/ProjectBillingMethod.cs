// Stand-in for the GoApi SDK's ProjectBillingMethod (not in this repository): only a property type of Project; no file reads a member of it.
namespace GoApi.Projects
{
    public enum ProjectBillingMethod
    {
    }
}
