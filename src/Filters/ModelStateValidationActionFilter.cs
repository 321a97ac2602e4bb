/*
 * Before an action runs, any request with invalid model state is cut short. The filter sets status
 * 422 and a result that carries the model state errors.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace VelneRa.Common.Library.Filters;
public class ModelStateValidationActionFilter : ActionFilterAttribute
{
	public override void OnActionExecuting(ActionExecutingContext context)
	{
		if (!context.ModelState.IsValid)
		{
			context.HttpContext.Response.StatusCode = StatusCodes.Status422UnprocessableEntity;
			context.Result = new UnprocessableEntityObjectResult(context.ModelState);
		}
		base.OnActionExecuting(context);
	}
}
