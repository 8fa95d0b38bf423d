/*
 * Plain data record for a strategy: vision text, ids tying it to a customer and a board, and the
 * last-modifier name, id and timestamp; it declares IModifiedBy.
 */
using System;

namespace PelneNo.Model.Strategy
{
    public class Strategy: IModifiedBy
    {

        public int Id { get; set; }
        public string Vision { get; set; }
        public int CustomerId { get; set; }
        public int BoardId { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserId { get; set; }
        public DateTime LastModified { get; set; }
    }
}
