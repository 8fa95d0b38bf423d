/*
 * Pairs an A3Id with an owner user id and a full name.
 */
namespace PelneNo.Model.A3
{
public class A3Owner
{
    public int A3Id { get; set; }
    public string OwnerUserId { get; set; }
    public string FullName { get; set; }
}
}
