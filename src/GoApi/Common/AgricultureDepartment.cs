/*
 * Lists agriculture departments with explicit values, each a multiple of ten, and None as 0.
 */
namespace GoApi.Common
{
    public enum AgricultureDepartment : int
    {
        None = 0,

        Finance = 10,
        Farming = 20,
        Forestry = 30,
        FurAnimals = 50,
        OtherIndustries = 60,
        Private = 90
    }
}
