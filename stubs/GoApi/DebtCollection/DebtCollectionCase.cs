// Stand-in for the GoApi SDK's debt collection case (not in this repository): the entity of DebtCollectionService, which reads its Id.
using System;

namespace GoApi.DebtCollection
{
    public class DebtCollectionCase
    {
        public Guid? Id { get; set; }
    }
}
