// The host's part for the library's hosted pieces: the two middlewares and the MVC filter.
// Start: dotnet run --project example -- --urls http://127.0.0.1:5080 [--Environment Prod --AccessKey K]
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using VelneRa.Common.Library.Exceptions;
using VelneRa.Common.Library.Extensions.Attributes;
using VelneRa.Common.Library.Filters;
using VelneRa.Common.Library.Middlewares;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers(o => o.Filters.Add<ModelStateValidationActionFilter>())
                .ConfigureApiBehaviorOptions(o => o.SuppressModelStateInvalidFilter = true);

WebApplication app = builder.Build();
app.UseMiddleware<APIExceptionHandlerMiddleware>();
app.UseMiddleware<APISecurityMiddleware>();
app.MapControllers();
app.Run();

public class UploadForm
{
    [Required]
    public string Name { get; set; }

    [AllowedFileExtensions([".png", ".jpg"])]
    public IFormFile File { get; set; }
}

[ApiController]
[Route("files")]
public class FilesController : ControllerBase
{
    [HttpPost]
    public IActionResult Upload([FromForm] UploadForm aForm) => Ok(new { aForm.Name, aForm.File?.FileName });

    [HttpGet("{aId}")]
    public IActionResult Get(int aId) => throw new NotFoundAppException($"File {aId} not found.");
}
