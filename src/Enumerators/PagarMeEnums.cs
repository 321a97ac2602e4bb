/*
 * Defines the fixed value sets used when exchanging payment data, along with the string each value
 * takes on the wire. They cover card brands, customer, document, phone and bank account types,
 * payable, postback, subscription and transfer states, payment methods and transfer intervals.
 * Every member carries three attributes: Description gives a readable label, EnumMember gives the
 * text a DataContract-aware serializer writes and reads, and DefaultValue repeats that same text.
 * The enums are nested in one static class, so outside code must name them as
 * PagarMeEnums.PagarMeCardBrand and so on, or import them with using static.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace VelneRa.Common.Library.Enumerators;

/// <summary>
/// Only the first member of each enum is pinned to 0, and the rest take 1, 2, 3 in declaration
/// order. Inserting or reordering members therefore changes the numbers of those after them and
/// breaks any value already stored as an integer.
/// </summary>
public static class PagarMeEnums
{
    /// <summary>
    /// Because default(PagarMeCardBrand) is Unknown, a brand that was never set reads as Unknown
    /// rather than as a real brand.
    /// </summary>
    public enum PagarMeCardBrand
    {
        [Description("Unknown")]
        [EnumMember(Value = "unknown")]
        [DefaultValue("unknown")]
        Unknown = 0,

        [Description("Visa")]
        [EnumMember(Value = "visa")]
        [DefaultValue("visa")]
        Visa,

        [Description("Master Card")]
        [EnumMember(Value = "mastercard")]
        [DefaultValue("mastercard")]
        MasterCard,

        /// <summary>
        /// This wire value keeps the mixed case "AmericanExpress", while every other brand uses a
        /// lowercase word. A case-sensitive match must therefore use it exactly as written.
        /// </summary>
        [Description("American Express")]
        [EnumMember(Value = "AmericanExpress")]
        [DefaultValue("AmericanExpress")]
        AmericanExpress,

        [Description("Hipercard")]
        [EnumMember(Value = "hipercard")]
        [DefaultValue("hipercard")]
        Hipercard,

        [Description("Elo")]
        [EnumMember(Value = "elo")]
        [DefaultValue("elo")]
        Elo,

        [Description("Discover")]
        [EnumMember(Value = "discover")]
        [DefaultValue("discover")]
        Discover,

        [Description("Diners")]
        [EnumMember(Value = "diners")]
        [DefaultValue("diners")]
        Diners,

        [Description("JCB")]
        [EnumMember(Value = "jcb")]
        [DefaultValue("jcb")]
        JCB,

        [Description("Aura")]
        [EnumMember(Value = "aura")]
        [DefaultValue("aura")]
        Aura
    }

    /// <summary>
    /// DataContract names the contract "type". With that attribute, the DataContractSerializer
    /// treats only members marked with EnumMember as part of the contract, and every member here is
    /// marked.
    /// </summary>
    [DataContract(Name = "type")]
    public enum PagarMeCustomerType
    {
        [Description("Individual")]
        [EnumMember(Value = "individual")]
        [DefaultValue("individual")]
        Individual = 0,

        [Description("Corporation")]
        [EnumMember(Value = "corporation")]
        [DefaultValue("corporation")]
        Corporation
    }

    [DataContract(Name = "type")]
    public enum PagarMeDocumentType
    {
        [Description("CPF")]
        [EnumMember(Value = "cpf")]
        [DefaultValue("cpf")]
        Cpf = 0,

        [Description("CNPJ")]
        [EnumMember(Value = "cnpj")]
        [DefaultValue("cnpj")]
        Cnpj
    }

    /// <summary>
    /// An unset gender is 0 and so reads as Male. Code that needs to tell "not given" apart must
    /// track that separately.
    /// </summary>
    public enum PagarMeGender
    {
        [Description("Male")]
        [EnumMember(Value = "m")]
        [DefaultValue("m")]
        Male = 0,

        [Description("Female")]
        [EnumMember(Value = "f")]
        [DefaultValue("f")]
        Female
    }

    public enum PagarMePayableStatus
    {
        /// <summary>
        /// WaitingFunds is the zero value, so a payable whose status was never filled in reads as
        /// waiting rather than paid or suspended.
        /// </summary>
        [Description("Waiting Funds")]
        [EnumMember(Value = "waiting_funds")]
        [DefaultValue("waiting_funds")]
        WaitingFunds = 0,

        [Description("Paid")]
        [EnumMember(Value = "paid")]
        [DefaultValue("paid")]
        Paid,

        [Description("Suspended")]
        [EnumMember(Value = "suspended")]
        [DefaultValue("suspended")]
        Suspended
    }

    public enum PagarMePayableType
    {
        [Description("Credit")]
        [EnumMember(Value = "credit")]
        [DefaultValue("credit")]
        Credit = 0,

        [Description("Refund")]
        [EnumMember(Value = "refund")]
        [DefaultValue("refund")]
        Refund,

        [Description("Chargeback")]
        [EnumMember(Value = "chargeback")]
        [DefaultValue("chargeback")]
        Chargeback,
    }

    /// <summary>
    /// CreditCard is 0, so a payment method left unset reads as a credit card payment. The wire
    /// values use underscores, as in credit_card and debit_card.
    /// </summary>
    public enum PagarMePaymentMethod
    {
        [Description("Credit Card")]
        [EnumMember(Value = "credit_card")]
        [DefaultValue("credit_card")]
        CreditCard = 0,

        [Description("Boleto")]
        [EnumMember(Value = "boleto")]
        [DefaultValue("boleto")]
        Boleto,

        [Description("Debit Card")]
        [EnumMember(Value = "debit_card")]
        [DefaultValue("debit_card")]
        DebitCard
    }

    [DataContract(Name = "type")]
    public enum PagarMePhoneType
    {
        [Description("Mobile")]
        [EnumMember(Value = "mobile")]
        [DefaultValue("mobile")]
        Mobile = 0,

        [Description("Residential")]
        [EnumMember(Value = "residential")]
        [DefaultValue("residential")]
        Residential
    }

    /// <summary>
    /// The zero value here is Success, so a delivery status left at its default reads as
    /// successful. PagarMePostbackStatus below starts at Processing instead.
    /// </summary>
    public enum PagarMePostbackDeliveryStatus
    {
        [Description("Success")]
        [EnumMember(Value = "success")]
        [DefaultValue("success")]
        Success = 0,

        [Description("Processing")]
        [EnumMember(Value = "processing")]
        [DefaultValue("processing")]
        Processing,

        [Description("Failed")]
        [EnumMember(Value = "failed")]
        [DefaultValue("failed")]
        Failed
    }

    public enum PagarMePostbackModel
    {
        [Description("Transaction")]
        [EnumMember(Value = "transaction")]
        [DefaultValue("transaction")]
        Transaction = 0,

        [Description("Subscription")]
        [EnumMember(Value = "subscription")]
        [DefaultValue("subscription")]
        Subscription
    }

    public enum PagarMePostbackStatus
    {
        [Description("Processing")]
        [EnumMember(Value = "processing")]
        [DefaultValue("processing")]
        Processing = 0,

        [Description("Waiting Retry")]
        [EnumMember(Value = "waiting_retry")]
        [DefaultValue("waiting_retry")]
        WaitingRetry,

        [Description("Pending Retry")]
        [EnumMember(Value = "pending_retry")]
        [DefaultValue("pending_retry")]
        PendingRetry,

        [Description("Failed")]
        [EnumMember(Value = "failed")]
        [DefaultValue("failed")]
        Failed,

        [Description("Success")]
        [EnumMember(Value = "success")]
        [DefaultValue("success")]
        Success
    }

    public enum PagarMeSubscriptionStatus
    {
        /// <summary>
        /// None is the only member in these enums whose EnumMember and DefaultValue are empty, so
        /// writing it out produces an empty string rather than a word.
        /// </summary>
        [Description("None")]
        [EnumMember(Value = "")]
        [DefaultValue("")]
        None = 0,

        [Description("Trialing")]
        [EnumMember(Value = "trialing")]
        [DefaultValue("trialing")]
        Trialing,

        [Description("Paid")]
        [EnumMember(Value = "paid")]
        [DefaultValue("paid")]
        Paid,

        [Description("PendingPayment")]
        [EnumMember(Value = "pending_payment")]
        [DefaultValue("pending_payment")]
        PendingPayment,

        [Description("Unpaid")]
        [EnumMember(Value = "unpaid")]
        [DefaultValue("unpaid")]
        Unpaid,

        [Description("Canceled")]
        [EnumMember(Value = "canceled")]
        [DefaultValue("canceled")]
        Canceled,

        [Description("Ended")]
        [EnumMember(Value = "ended")]
        [DefaultValue("ended")]
        Ended
    }

    /// <summary>
    /// Daily is the value an interval takes when it was never set.
    /// </summary>
    public enum PagarMeTransferInterval
    {
        [Description("Daily")]
        [EnumMember(Value = "daily")]
        [DefaultValue("daily")]
        Daily = 0,

        [Description("Weekly")]
        [EnumMember(Value = "weekly")]
        [DefaultValue("weekly")]
        Weekly,

        [Description("Monthly")]
        [EnumMember(Value = "monthly")]
        [DefaultValue("monthly")]
        Monthly
    }

    [DataContract(Name = "type")]
    public enum PagarMeBankAccountType
    {
        /// <summary>
        /// The Description labels keep Portuguese spelling with ç, while the wire values use plain
        /// ASCII with underscores, such as conta_poupanca. Labels and wire texts are therefore not
        /// interchangeable.
        /// </summary>
        [Description("Conta Corrente")]
        [EnumMember(Value = "conta_corrente")]
        [DefaultValue("conta_corrente")]
        Corrente = 0,

        [Description("Conta Poupança")]
        [EnumMember(Value = "conta_poupanca")]
        [DefaultValue("conta_poupanca")]
        Poupanca,

        [Description("Conta Corrente Conjunta")]
        [EnumMember(Value = "conta_corrente_conjunta")]
        [DefaultValue("conta_corrente_conjunta")]
        CorrenteConjunta,

        [Description("Conta Poupança Conjunta")]
        [EnumMember(Value = "conta_poupanca_conjunta")]
        [DefaultValue("conta_poupanca_conjunta")]
        PoupancaConjunta
    }

    public enum PagarMeTransferStatus
    {
        /// <summary>
        /// A transfer left at its default reads as PendingTransfer. The five statuses run from 0 to
        /// 4 in the order listed, with Canceled as 4.
        /// </summary>
        [Description("Pending Transfer")]
        [EnumMember(Value = "pending_transfer")]
        [DefaultValue("pending_transfer")]
        PendingTransfer = 0,

        [Description("Transferred")]
        [EnumMember(Value = "transferred")]
        [DefaultValue("transferred")]
        Transferred,

        [Description("Failed")]
        [EnumMember(Value = "failed")]
        [DefaultValue("failed")]
        Failed,

        [Description("Processing")]
        [EnumMember(Value = "processing")]
        [DefaultValue("processing")]
        Processing,

        [Description("Canceled")]
        [EnumMember(Value = "canceled")]
        [DefaultValue("canceled")]
        Canceled
    }
}
