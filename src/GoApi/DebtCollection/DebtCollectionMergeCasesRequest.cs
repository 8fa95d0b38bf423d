/*
 * A request to merge cases into one. The case number and ids are fixed by the constructor, and the
 * external case URL is optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.DebtCollection
{
    public class DebtCollectionMergeCasesRequest
    {
        public DebtCollectionMergeCasesRequest(string caseNo, Guid[] caseIds)
        {
            CaseNo = caseNo;
            CaseIds = caseIds;
        }

        public string CaseNo { get; }
        public Guid[] CaseIds { get; }
        public string ExternalCaseUrl { get; set; }

    }
}
