/*
 * Orders an A3's states from New (0) through Plan, Do and Check to Act (4).
 */
namespace PelneNo.Model.A3
{
    public enum A3State
    {
        New, Plan, Do, Check, Act
    }
}
