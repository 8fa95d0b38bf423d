/*
 * Declares the Person type with no members of its own.
 */
namespace PelneNo.Model.Persons
{
    public class Person
    {
    }
}
