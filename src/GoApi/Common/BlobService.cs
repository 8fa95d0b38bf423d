/*
 * Fetches voucher files from the blob endpoint. It returns raw streams for a voucher page image or
 * the voucher's EHF document, and typed VoucherDocument results for one or all documents of a
 * voucher. Each call is a GET to a named API method. The voucher number, and for images the page
 * number, are passed as name-value arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using GoApi.Core;
using GoApi.Core.Global;
using Settings = GoApi.Core.Global.Settings;

namespace GoApi.Common
{
	public class BlobService : DataService
	{
        [Obsolete("Please use a constructor specifying the endpoint mode")]
        public BlobService(IAuthorization authorization) : this(authorization, Settings.Mode)
        { }
        public BlobService(IAuthorization authorization, Settings.Host host) : base(authorization, host.GetEndPoint(Settings.EndPoints.BlobApi))
		{ }

		public Stream GetVoucherImage(long voucherNo, int pageNo)
		{
			// Both numbers are turned into strings, so voucher 1042, page 2 gives voucherNo "1042"
			// and pageNo "2".
			return CallApiMethodAsStream(System.Net.Http.HttpMethod.Get, "VoucherImage", null,
				new NameValueCollection
				{
					{ "voucherNo", voucherNo.ToString() },
					{ "pageNo", pageNo.ToString() }
				});
		}

		public Stream GetVoucherEhf(long voucherNo)
		{
			return CallApiMethodAsStream(System.Net.Http.HttpMethod.Get, "VoucherEhf", null,
				new NameValueCollection { { "voucherNo", voucherNo.ToString() } });
		}

		/// <summary>
		/// Returns a single VoucherDocument. GetVoucherDocumentationList asks a different method
		/// and returns a list of them.
		/// </summary>
		public VoucherDocument GetVoucherDocumentation(long voucherNo)
		{
            return CallApiMethod<VoucherDocument>(System.Net.Http.HttpMethod.Get, "GetVoucherDocumentation", null,
	            new NameValueCollection { { "voucherNo", voucherNo.ToString() } });
		}

		public List<VoucherDocument> GetVoucherDocumentationList(long voucherNo)
        {
	        return CallApiMethod<List<VoucherDocument>>(System.Net.Http.HttpMethod.Get, "GetVoucherDocumentationList", null,
		        new NameValueCollection { { "voucherNo", voucherNo.ToString() } });
        }
	}

	/// <summary>
	/// Every property has an internal setter, so these objects come filled from the API.
	/// Base64EncodedData is text that Convert.FromBase64String turns back into bytes.
	/// </summary>
	public class VoucherDocument
    {
	    public long VoucherNo { get; internal set; }
        public string Base64EncodedData { get; internal set; }
        public string FileName { get; internal set; }
		public DocumentMimeType FileType { get; internal set; }
	}
}
