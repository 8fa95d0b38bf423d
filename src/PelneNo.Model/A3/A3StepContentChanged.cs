/*
 * Carries new content for one step id, together with the user who changed it.
 */
using PelneNo.Model.Users;

namespace PelneNo.Model.A3
{
    public class A3StepContentChanged
    {
        public int StepId { get; set; }
        public UserInfo ChangedBy { get; set; }
        public string Content { get; set; }

    }
}
