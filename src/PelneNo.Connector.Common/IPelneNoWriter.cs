/*
 * Gives a type a settable PelneNo service to work through.
 */
using PelneNo.Connector.Common.Interfaces;

namespace PelneNo.Connector.Common
{
    public interface IPelneNoWriter
    {
        public IPelneNoService PelneNoService { get; set; }
    }
}
