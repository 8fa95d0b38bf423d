// Stand-in for the GoApi SDK's ProductInventoryEntryType (not in this repository): only a property type of ProductInventoryEntry; no file reads a member of it.
namespace GoApi.Products
{
    public enum ProductInventoryEntryType
    {
    }
}
