// Stand-in for the GoApi SDK's DocumentationFileType (not in this repository): only a property type of VoucherDocumentation; no file reads a member of it.
namespace GoApi.Voucher
{
    public enum DocumentationFileType
    {
    }
}
