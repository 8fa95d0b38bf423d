// Stand-in for the GoApi SDK's ProductType (not in this repository): only a property type of Product and ProductGroup; no file reads a member of it.
namespace GoApi.Products
{
    public enum ProductType
    {
    }
}
