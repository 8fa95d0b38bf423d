/*
 * Holds a template's id, name and description as a compact summary, filled by
 * A3Template.GetShortInfo.
 */
namespace PelneNo.Model.A3
{
   public class A3TemplateShortInfo
   {
      public int Id { get; set; }
      public string Name { get; set; }
      public string Description { get; set; }
   }
}
