/*
 * Covers the nullable boolean helpers, the controller name helper and status message formatting.
 */
using Microsoft.AspNetCore.Mvc;
using VelneRa.Common.Library.Extensions;

namespace VelneRa.Common.Library.Tests;

public class SmallHelpersTests
{
	private class OrdersController : ControllerBase { }

	[Fact]
	public void Bool_Checks_Treat_Nulls_As_Written()
	{
		Assert.True(((bool?)true).IsTrue());
		Assert.False(((bool?)null).IsTrue());
		Assert.True(((bool?)null).IsFalse());

		// As asserted, Or is true when any operand is true, and a null argument does not make And
		// false, though a null receiver does.
		Assert.True(false.Or(null, true));
		Assert.False(false.Or(null, false));
		Assert.True(((bool?)null).Or(true));
		Assert.False(((bool?)null).Or(false, null));
		Assert.True(true.And(null, true));
		Assert.False(true.And(true, false));
		Assert.False(((bool?)null).And(true));
	}

	[Fact]
	public void Controller_Name_And_Status_Message_Formats()
	{
		// GetName drops the Controller suffix from the type name.
		Assert.Equal("Orders", typeof(OrdersController).GetName());

		Assert.Equal("Invalid parameter: id.", string.Format(ApplicationStatusMessage.InvalidParameter, "id"));
		Assert.Equal("Invalid parameter: id.", ApplicationStatusMessage.InvalidParameter.Fill("id"));
		// The message has a placeholder but no argument is given.
		Assert.ThrowsAny<Exception>(() => ApplicationStatusMessage.InvalidParameter.Fill());
	}
}
