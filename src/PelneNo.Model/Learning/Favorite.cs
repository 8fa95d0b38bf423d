/*
 * Records a learning item marked as a favorite for a customer, with the user, their user id, the
 * creation time and a source label.
 */
using System;

namespace PelneNo.Model.Learning
{
    public class Favorite
    {
        private string _source = "internal";

        public Favorite()
        {
        }

        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int LearningItemId { get; set; }

        /// <summary>
        /// Source starts as "internal" and a null assignment is ignored, so it never becomes null;
        /// an empty string is still stored.
        /// </summary>
        public string Source
        {
            get => _source;
            set
            {
                if (value == null)
                {
                    return;
                }
                _source = value;
            }
        }

        public string User { get; set; }
        public string UserId { get; set; }

        public DateTime Created { get; set; }
    }
}
