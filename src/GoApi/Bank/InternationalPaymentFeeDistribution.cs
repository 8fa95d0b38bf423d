/*
 * Lists how international payment fees are split: shared, paid by the sender, or paid by the
 * receiver.
 */
namespace GoApi.Bank
{
    public enum InternationalPaymentFeeDistribution
    {
        Shared = 0,
        Sender = 1,
        Receiver = 2,
    }
}
