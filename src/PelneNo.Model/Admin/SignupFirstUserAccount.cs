/*
 * Carries the first user's account details for the signup named by SignupId: authentication mode,
 * user principal name, Azure AD object id, and a password with its confirmation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PelneNo.Model.Admin
{
    public class SignupFirstUserAccount
    {
        public Guid SignupId { get; set; }

        public AuthenticationMode AuthenticationMode { get; set; }

        [Display(Name = "UserPrincipalName")]
        public string UserPrincipalName { get; set; }

        public string AzureAdObjectId { get; set; }

        /// <summary>
        /// DataType.Password marks the field for masked input in data-annotation-aware UI, and
        /// Display sets its label.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Confirm password")]
        public string ConfirmPassword { get; set; }
    }
}
