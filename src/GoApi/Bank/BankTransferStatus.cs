using System.ComponentModel.DataAnnotations;
using GoApi.Common;
using GoApi.Core;

namespace GoApi.Bank
{
    public enum BankTransferStatus
    {
        /// <summary>
        /// Use if requiring client authorization
        /// </summary>
        AwaitingAuthorization = 0,
        
        /// <summary>
        /// Use if authorization not required
        /// </summary>
        Authorized = 1,

        /// <summary>
        /// Values jump from 2 to 10 and then 99, so don't assume a contiguous range when comparing
        /// or casting.
        /// </summary>
        Completed = 2,
        Deleted = 10,
        Failed = 99,
    }
}
