/*
 * Defines the contact person roles and the VAT period choices used by the client objects.
 */
using GoApi.Core;

namespace GoApi.Client
{
    public enum ContactPersonRole
    {
        None = 0,
        Other = 1,
        GeneralManager = 2,
        ChairmanOfTheBoard = 3,
        BoardMember = 4
    }

    /// <summary>
    /// These members have no explicit values, so they are numbered 0 to 7 in the order written,
    /// with Quarterly as 7.
    /// </summary>
    public enum VatPeriod
    {
	    None,
	    Weekly,
	    HalfMonthly,
	    Monthly,
	    BiMonthly,
	    Yearly,
	    HalfYearly,
	    Quarterly
    }
}
