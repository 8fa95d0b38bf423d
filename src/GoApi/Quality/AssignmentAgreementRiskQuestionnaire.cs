/*
 * One risk questionnaire attached to an AssignmentAgreement. Its questions are grouped into
 * company, business purpose, company figures, foreign affiliation, business transactions and
 * employees, and each group ends with a free-text explanation. Answers are nullable
 * QuestionnaireAnswer values, so null means that neither Yes nor No was given.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace GoApi.Quality {
    public class AssignmentAgreementRiskQuestionnaire : Core.DataObject
    {
        [Key] public long? Id { get; internal set; }
        public QuestionnaireAnswer? CompanyIndustryMoneyLaundering { get; set; }
        public QuestionnaireAnswer? CompanyCashSales { get; set; }
        public string CompanyExplanation { get; set; }
        public QuestionnaireAnswer? BusinessPurposeUnderstandable { get; set; }
        public QuestionnaireAnswer? BusinessPurposeComplex { get; set; }
        public QuestionnaireAnswer? BusinessPurposeNaturalOrganization { get; set; }
        public QuestionnaireAnswer? BusinessPurposeOperationalDiscrepancies { get; set; }
        public string BusinessPurposeExplanation { get; set; }

        /// <summary>
        /// A plain bool that defaults to false, unlike the nullable answers around it; the share
        /// capital and equity ratio may be left null.
        /// </summary>
        public bool CompanyFiguresStockCompany { get; set; }
        public decimal? CompanyFiguresShareCapital { get; set; }
        public decimal? CompanyFiguresEquityRatio { get; set; }
        public QuestionnaireAnswer? CompanyFiguresSoundEquity { get; set; }
        public QuestionnaireAnswer? CompanyFiguresAcceptableLiquidity { get; set; }
        public string CompanyFiguresExplanation { get; set; }

        public QuestionnaireAnswer? ForeignAffiliationOwnersAbroad { get; set; }
        public QuestionnaireAnswer? ForeignAffiliationAnyPeps { get; set; }
        public QuestionnaireAnswer? ForeignAffiliationBusinessAbroad { get; set; }
        public QuestionnaireAnswer? ForeignAffiliationCountryMoneyLaundering { get; set; }
        public string ForeignAffiliationExplanation { get; set; }

        public QuestionnaireAnswer? BusinessTransactionsWithMoneyLaunderingCountries { get; set; }
        public QuestionnaireAnswer? BusinessTransactionsUnusualNature { get; set; }
        public string BusinessTransactionsExplanation { get; set; }

        public QuestionnaireAnswer? EmployeesConvictedOfFinancialCrime { get; set; }
        public QuestionnaireAnswer? EmployeesDisposersOfAssetsHaveNaturalRole { get; set; }
        public string EmployeesExplanation { get; set; }
        /// <summary>
        /// The four counters have internal setters, so callers can read them but not set them;
        /// nothing in this class computes them.
        /// </summary>
        public int TotalNumOfQuestions { get; internal set; }
        public int NumOfQuestionsAnswered { get; internal set; }
        public int NumOfHighRiskIndicators { get; internal set; }
        public int NumOfMediumRiskIndicators { get; internal set; }
        /// <summary>
        /// CompletedDate and IsCompleted are separate settable values, and nothing here keeps them
        /// in step.
        /// </summary>
        public DateTime? CompletedDate { get; set; }
        public bool IsCompleted { get; set; }
    }
}
