/*
 * Holds one signup request: a Guid id, subscription type, language, the signer's name and email,
 * the signup date and a Teams flag. CustomerId is nullable and may be unset.
 */
using System;
using PelneNo.Model.Customers;

namespace PelneNo.Model.Admin
{
    public class CustomerSignup
    {
        public Guid Id { get; set; }

        public int? CustomerId { get; set; }

        public string Name { get; set; }

        public CustomerSubscriptionType Subscription { get; set; }

        public string Language { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public DateTime SignupDate { get; set; }

        public bool IsTeams { get; set; }
    }
}
