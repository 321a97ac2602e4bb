/*
 * Holds the fixed message texts that callers return or throw when a request, account, document,
 * payment or HTTP operation fails or succeeds. Each entry is a public const string, so the text is
 * copied into every assembly that references it when that assembly is compiled. A changed message
 * here reaches those callers only after they are rebuilt. A few entries carry a {0} placeholder
 * and must be filled through string.Format before use. The rest are complete sentences ready to be
 * shown as they are.
 */
namespace VelneRa.Common.Library;

/// <summary>
/// The class is static and holds only constants, so it has no state and nothing to initialise. Its
/// members can be used anywhere a compile-time constant is required, such as attribute arguments
/// and switch case labels.
/// </summary>
public static class ApplicationStatusMessage
{
    public const string AccessBlocked = "Your user is blocked and is not allowed to access any information.";
    public const string AccessDenied = "System was unable to check your credentials. Your access was denied.";
    public const string AccessKeyDoesNotExist = "The access key does not exist.";
    public const string AccessRevogation = "You may not have access to this information.";
    public const string AccessUnavailable = "You cannot access this object. It may be closed, canceled or blocked for some reason.";
    public const string AccountAlreadyConfirmed = "Account already confirmed.";
    public const string AccountDisabled = "Account is disabled.";
    public const string AccountNotFound = "Account not found.";
    public const string AddressAlreadyExists = "Address already exists with current description.";
    public const string AddressNotFound = "Address not found.";
    /// <summary>
    /// The {0} takes the argument's name: string.Format(ArgumentMustInheritFromDTOPagedRequest,
    /// "aRequest") gives "Argument aRequest must inherit from DTOPagedRequest." Shown unformatted,
    /// the braces would appear literally.
    /// </summary>
    public const string ArgumentMustInheritFromDTOPagedRequest = "Argument {0} must inherit from DTOPagedRequest.";
    public const string AtLeastOnePhoneNumberRequired = "At least One phone number is required.";
    public const string AttachmentNotFound = "Attachment not found.";
    public const string CannotUpdateWithoutId = "Cannot update an object without Id. Existing Guid is required.";
    public const string ConfirmationCodeWasNotDelivered = "The confirmation code was not delivered.";
    public const string ConfirmationHashDiffersFromExpected = "Confirmation hash differs from expected.";
    public const string CustomerAlreadyExists = "Customer already exists.";
    public const string CustomerHasDuplicatedData = "Customer data is already in use.";
    public const string CustomerNotFound = "Customer was not found.";
    /// <summary>
    /// This text and PageSizeRange below only state paging limits in words. Nothing in this class
    /// enforces them, so if a paging rule changes, the wording here has to be updated with it.
    /// </summary>
    public const string CurrentPageMustBeAtLeastZero = "Current page must be at least zero.";
    public const string DataPrecisionNotReachable = "Data precision not reachable.";
    public const string DeletionNotAllowed = "Deletion is not allowed for current entity.";
    public const string DocumentAttachmentAlreadyExists = "Attachment already exists for this document type.";
    public const string DuplicatedDocument = "Duplicated document not allowed.";
    public const string DuplicatedVigency = "Duplicated vigency not allowed.";
    public const string EmailAddressAlreadyConfirmed = "E-mail address already confirmed.";
    public const string EmailAddressAlreadyExists = "E-mail address already exists.";
    public const string EmailAddressIsRequired = "E-mail address is required.";
    public const string EmailAddressNotFound = "E-mail address not found.";
    public const string EmailConfirmed = "E-mail confirmed.";
    public const string EmptyGlobalSetting = "Global setting not found!";
    public const string EmptyAccountType = "Account Type not found on Header!";
    /// <summary>
    /// The Empty* entries name where a required value was looked for, such as the Header or a
    /// Cookie, so a caller can tell which source was missing. EmptyAuthorization refers to a JWT
    /// token expected in the Authorization header.
    /// </summary>
    public const string EmptyAuthorization = "JWT Token cannot be empty or Authorization was not found on header!";
    public const string EmptyToken = "Token found cannot be empty!";
    public const string EmptyTokenNotFound = "Accounts token not found on Cookie or Header!";
    public const string EmptySoftwareInformation = "Software information not found on Header!";
    public const string EmptyStringNotAllowed = "Empty string not allowed!";
    public const string EntityNotCreated = "Entity not created.";
    public const string EULAToBeAccepted = "There are EULAs to be accepted by this user on current system.";
    public const string ExpiredToken = "This token has expired.";
    public const string ExistingDocument = "This document number is already in use.";
    public const string ExistingEmail = "This e-mail address is already in use.";
    public const string ExistingLogin = "This login is already in use.";
    public const string ExistingName = "This name is already in use.";
    public const string ExistingEULA = "This EULA version was already accepted by this user.";
    public const string FileNotFound = "File not found.";
    /// <summary>
    /// The HttpResponse* entries give one short description per HTTP status, named after the
    /// status, such as Created for 201 and UnprocessableEntity for 422. They can serve as default
    /// texts when no more specific message applies.
    /// </summary>
    public const string HttpResponseAccepted = "Resource was accepted but not created";
    public const string HttpResponseBadRequest = "Server cannot or will not process the request due to something that is perceived to be a client error";
    public const string HttpResponseConflict = "Request could not be completed due to a conflict with the current state of the target resource";
    public const string HttpResponseCreated = "Resource was created";
    public const string HttpResponseForbidden = "Not authorized to access this resource";
    public const string HttpResponseInternalServerError = "An unhandled error occurred";
    public const string HttpResponseLengthRequired = "Request without a defined Content-Length";
    public const string HttpResponseMethodNotAllowed = "Method not allowed";
    public const string HttpResponseNotAcceptable = "Target resource does not have a current representation that would be acceptable to the user agent";
    public const string HttpResponseNotFound = "Resource not found";
    public const string HttpResponseOK = "Ok";
    public const string HttpResponseUnauthorized = "Authentication credentials is not valid";
    public const string HttpResponseUnprocessableEntity = "Server understands the content type of the request entity but was unable to process the contained instructions";
    public const string HttpResponseUnsupportedMediaType = "Payload is in a format not supported";
    public const string InvalidAccessKey = "Invalid AccessKey!";
    /// <summary>
    /// The {0} takes the allowed contact kinds: string.Format(InvalidContactType, "email") gives
    /// "Invalid contact type. Must be email."
    /// </summary>
    public const string InvalidContactType = "Invalid contact type. Must be {0}.";
    /// <summary>
    /// InvalidDocumentNumber takes the document kind as {0}, so "CPF" yields "Invalid CPF number!".
    /// InvalidDocumentNumber_Clean on the next line is the same message for use when no kind is at
    /// hand.
    /// </summary>
    public const string InvalidDocumentNumber = "Invalid {0} number!";
    public const string InvalidDocumentNumber_Clean = "Invalid number!";
    public const string InvalidCreditCard = "Invalid CreditCard!";
    public const string InvalidCardHash = "Invalid CardHash!";
    public const string InvalidEmail = "Invalid e-mail address!";
    public const string InvalidImage = "Invalid image!";
    /// <summary>
    /// string.Format(InvalidParameter, "pageSize") gives "Invalid parameter: pageSize." The final
    /// period is part of the template, so the argument should not end with one.
    /// </summary>
    public const string InvalidParameter = "Invalid parameter: {0}.";
    public const string InvalidPDF = "This PDF file does not seem to be valid.";
    /// <summary>
    /// The text in parentheses shows users the expected number layout. InvalidUsername repeats it
    /// word for word, so both should change together.
    /// </summary>
    public const string InvalidPhoneNumber = "Invalid phone number (ddnnnnnnnnn).";
    public const string InvalidToken = "Invalid token.";
    public const string InvalidUsername = "Invalid username. Must be an e-mail or phone number (ddnnnnnnnnn).";
    public const string InvalidUsernameOrPassword = "Invalid username or password.";
    public const string InvalidValue = "Invalid value.";
    /// <summary>
    /// The backslash-escaped quotes put real double quotes around the key. For example,
    /// string.Format(KeyDoesNotExistOnHeader, "Origin") produces Key "Origin" not found on Header.
    /// </summary>
    public const string KeyDoesNotExistOnHeader = "Key \"{0}\" not found on Header.";
    /// <summary>
    /// A plain "None" text that, unlike the entries around it, reports no problem.
    /// </summary>
    public const string None = "None";
    public const string NoCreditsFound = "No credits found.";
    public const string NonSpecificCategoryNotAllowed = "Category must be specific. Do not use root, base or intermediate category.";
    public const string NoSoftwareAvailable = "No software available for this user.";
    public const string NotAllowed = "Operation not allowed.";
    public const string ObjectNotFoundId = "No object found with given Id.";
    public const string ObjectNotFoundKey = "No object found with given Key.";
    public const string ObjectNotFound = "No object found.";
    public const string OneEnabledAtOnce = "There is another enabled object blocking this action.";
    public const string OneFileAtOnce = "This method allows at least only 1 (one) file at once.";
    public const string OneFileAtLeastRequired = "This method requires 1 (one) at least only 1 (one).";
    public const string PageSizeRange = "Page size must be between 0 and 100.";
    public const string ParamNotFoundTooManyResults = "Parameter is required to avoid too many results.";
    public const string PhoneNumberAlreadyExists = "Phone number already exists.";
    public const string PhoneNumberNotFound = "Phone number not found.";
    /// <summary>
    /// Unlike the other entries, this message is written in Portuguese. Its quoted file extensions
    /// use escaped double quotes inside the constant.
    /// </summary>
    public const string PNGorJPGAllowed = "Este método aceita apenas imagens do tipo \".PNG\" ou \".JPG/.JPEG\".";
    public const string ProductNotFound = "No product found.";
    public const string ProfileDataAlreadyInUse = "Profile data is already in use.";
    public const string ReadableBytes = "This method require that sent file contains readable bytes.";
    public const string SecurityKeyNotPassed = "Security check not passed!";
    public const string SoftwareNotAllowed = "Software not allowed.";
    public const string SoftwareUnavailable = "Software unavailable.";
    public const string TitleAlreadyExistsforAvailableSoftware = "Title already exists for an Available software.";
    public const string TitleCannotBeEmpty = "Title cannot be empty.";
    public const string UserAlreadyConfirmed = "User already confirmed.";
    public const string UserAlreadyExists = "User already exists.";
    public const string UserAlreadyRegistered = "User already registered.";
    public const string UserAlreadyHasCustomer = "Another customer was found with this user.";
    public const string UserDisabled = "User is disabled.";
    public const string UserNameAlreadyInUse = "User Name already in use.";
    public const string UserNotAllowedAccessMethod = "User not allowed to access current method.";
    public const string UserNotConfirmedYet = "User confirmation pending.";
    public const string UserNotFound = "User not found.";
    public const string ValidationMessage = "Validation message";
}
