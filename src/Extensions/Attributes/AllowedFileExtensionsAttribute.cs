/*
 * Rejects an uploaded form file whose extension is not in the list given to the constructor; any
 * other value passes.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;

namespace VelneRa.Common.Library.Extensions.Attributes;

public class AllowedFileExtensionsAttribute : ValidationAttribute
{
    readonly string[] _extensions;
    
    public AllowedFileExtensionsAttribute(string[] extensions)
    {
        _extensions = extensions;
    }

    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        // Null and non-file values count as valid.
        if (value is not IFormFile file) return ValidationResult.Success;
        var extension = Path.GetExtension(file.FileName);
        // Path.GetExtension keeps the dot and the result is lowercased, so "Report.PDF" gives
        // ".pdf" and matches only a list entry written exactly ".pdf".
        if (!_extensions.Contains(extension.ToLower())) return new ValidationResult(GetErrorMessage());

        return ValidationResult.Success;
    }

    public string GetErrorMessage()
    {
        return "This file extension is not allowed!";
    }
}
