/*
 * The request body for DebtCollectionService.UpdateStatus: the case id plus an optional new status
 * text, closed flag and agency balance.
 */
using System;

namespace GoApi.DebtCollection
{
    public class DebtCollectionStatusUpdateRequest
    {
        public Guid CaseId { get; set; }

        public string StatusText { get; set; }

        public bool? IsCaseClosed { get; set; }

        public decimal? UpdatedBalanceAgency { get; set; }
    }
}
