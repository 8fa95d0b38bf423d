/*
 * Carries a voucher's attached file as Base64 text, with its name and type, keyed by the voucher
 * id. Its service is bound to voucher/voucherdocumentation/, fetches the file by voucher id and
 * saves it by POST to the base URI. The service derives from DataService rather than
 * BaseVoucherService, so BaseVoucherService's list and reverse operations do not apply here.
 */
using GoApi.Core;
using GoApi.Core.Global;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace GoApi.Voucher
{
    public class VoucherDocumentation : DataObject
    {
        [Key]
        public Guid VoucherId { get; set; }

        public string Base64EncodedData { get; set; }

        public string FileName { get; set; }

        public DocumentationFileType FileType { get; set; }
    }

    public class VoucherDocumentationService(IAuthorization authorization, Settings.Host host) : DataService(authorization, host.GetEndPoint(Settings.EndPoints.VoucherDocumentation))
    {
        public VoucherDocumentation Get(Guid voucherId)
        {
            return Get<VoucherDocumentation>(voucherId.ToString());
        }

        public async Task<VoucherDocumentation> GetAsync(Guid voucherId)
        {
            return await GetAsync<VoucherDocumentation>(voucherId.ToString());
        }


        public VoucherDocumentation Save(VoucherDocumentation entity)
        {
            return Post<VoucherDocumentation>(null, entity);
        }

        public async Task<VoucherDocumentation> SaveAsync(VoucherDocumentation entity)
        {
            return await PostAsync<VoucherDocumentation>(null, entity);
        }
    }
}
