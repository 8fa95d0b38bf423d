// Stand-in for the GoApi SDK's DocumentMimeType (not in this repository): only a property type of VoucherDocument (BlobService); no file reads a member of it.
namespace GoApi.Common
{
    public enum DocumentMimeType
    {
    }
}
