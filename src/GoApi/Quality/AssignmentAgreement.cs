/*
 * Assignment agreement record handled by QualityAssignmentService. It covers the customer and
 * responsible people, dates, risk assessment, shareholder and credit checks, proxy control, the
 * customer's systems, cash sales and the previous accountant. IsDeleted and Status have internal
 * setters, so only this library sets them. Many fields are non-nullable value types, so an unset
 * code is 0, an unset date is DateTime.MinValue and an unset enum is its zero member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Quality
{
   public class AssignmentAgreement : Core.DataObject
   {


        /// <summary>
        /// Starts with an empty questionnaire list, so a new agreement never has a null collection;
        /// the public setter can still replace it with null.
        /// </summary>
        public AssignmentAgreement()
        {
            AssignmentAgreementRiskQuestionnaires = new List<AssignmentAgreementRiskQuestionnaire>();
        }
        [Key] public long? Id { get; set; }
        /// <summary>
        /// The customer, contact and manager references are required longs, while the key account
        /// manager and associate codes may be left null.
        /// </summary>
        public long CustomerAccountCode { get; set; }
        public long ContactPersonId { get; set; }
        public string Description { get; set; }
        public long ManagerCode { get; set; }
        public long? KeyAccountManagerCode { get; set; }
        public long? AssociateCode { get; set; }
        /// <summary>
        /// StartDate is required, while the end, signed and revised dates are optional.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? SignedDate { get; set; }
        public DateTime? RevisedDate { get; set; }
        /// <summary>
        /// A short, so the notice period can hold at most 32767.
        /// </summary>
        public short NoticePeriod { get; set; }
        public DateTime? RiskAssessmentPerformed { get; set; }
        /// <summary>
        /// When unset, this field defaults to Low and CompanyCredentials defaults to Ok, since both
        /// are the zero members of their enums.
        /// </summary>
        public AssignmentRiskLevel AssignmentRiskLevel { get; set; }
        public string RiskAssessmentComment { get; set; }
        /// <summary>
        /// Each check here keeps a date, a flag or score, and a free-text comment side by side.
        /// </summary>
        public DateTime? ShareholderListConfirmedDate { get; set; }
        public bool ShareholderListConfirmed { get; set; }
        public string ShareholderListConfirmedComment { get; set; }
        public DateTime? CreditCheckPerformed { get; set; }
        public bool CreditCheckCompleted { get; set; }
        public long? TotalCreditScore { get; set; }
        public long? CreditScore { get; set; }
        public string CreditCheckComment { get; set; }
        public bool HasExpertise { get; set; }
        public bool HasCapacity { get; set; }
        public bool IsEthicallySound { get; set; }
        public bool IsInterestingForTheAgency { get; set; }
        public AssignmentCompanyCredentialsType CompanyCredentials { get; set; }
        public DateTime? CustomerControlledDate { get; set; }
        public long? CustomerControlledByCode { get; set; }
        public long? ProxySignatorId { get; set; }
        public AssignmentAuthorizationDocumentType AuthorizationDocumentation { get; set; }
        public AssignmentProxyIdentificationType ProxyIdentification { get; set; }
        public bool ProxyControlledByExternalParties { get; set; }
        public string ProxyControlledByExternalName { get; set; }
        public long? ProxyControlledByCode { get; set; }
        public DateTime? ProxyControlledDate { get; set; }
        public string AccountingSystem { get; set; }
        public bool AccountingSystemIsNormeTixGo { get; set; }
        public bool LicenseeIsCustomer { get; set; }
        public bool IncomingInvoicesScannedByCustomer { get; set; }
        public bool SystemUsageInvoicedToCustomer { get; set; }
        public bool SystemAdministeredByCustomer { get; set; }
        public bool OutgoingInvoicedGeneratedByNormeTixGo { get; set; }
        public string OutgoingInvoicedGeneratedBy { get; set; }
        /// <summary>
        /// WageBasisReceivedBy and AnnualDispoitionsReceivedBy use the same enum type as this
        /// field, and all three default to Email.
        /// </summary>
        public AssignmentOutgoingInvoicesReceivedByType OutgoingInvoicesReceivedBy { get; set; }
        public string PayrollSystem { get; set; }
        public bool PayrollSystemIsNormeTixGo { get; set; }
        public AssignmentOutgoingInvoicesReceivedByType WageBasisReceivedBy { get; set; }
        public string AnnualStatementSystem { get; set; }
        public AssignmentOutgoingInvoicesReceivedByType AnnualDispoitionsReceivedBy { get; set; }
        public bool HasCashSales { get; set; }
        public string CashSalesRegisteredIn { get; set; }
        public string CheckoutSystemRoutine { get; set; }
        public bool CashJournalSavedElectronically { get; set; }
        public AssignmentCashRegisterDataAccessedViaType CashRegisterDataAccessedVia { get; set; }
        public bool IsNewlyEstablished { get; set; }
        public string PreviousAccountantName { get; set; }
        public string PreviousAccountantEmail { get; set; }
        public DateTime? PreviousAccountantRequestedDate { get; set; }
        public string PreviousAccountantResponse { get; set; }
        public PreviousAccountantDemandsStatus DemandsStatus { get; set; }
        /// <summary>
        /// Typed as IEnumerable, so callers replace the whole collection rather than adding items
        /// through this property.
        /// </summary>
        public IEnumerable<AssignmentAgreementRiskQuestionnaire> AssignmentAgreementRiskQuestionnaires { get; set; }
        public bool IsDeleted { get; internal set; }
        /// <summary>
        /// AssignmentAgreementStatus is numbered from 1, so a Status the library never set is 0 and
        /// matches none of its names.
        /// </summary>
        public AssignmentAgreementStatus Status { get; internal set; }
   }
}
