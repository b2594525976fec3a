/*
 * Runs CantReplaceWarningSwallower on hand-made failure lists and checks both its result and what
 * it showed. TaskDialog.Show writes to the console, so Preprocess captures Console.Out around the
 * call.
 */
using System;
using System.IO;
using Autodesk.Revit.DB;
using TeltaLix.Revit.Extentions.Forms;
using Xunit;

namespace TeltaLix.Tests;

public class FailureHandlingTests
{
    /// <summary>
    /// A random id that matches no built-in failure.
    /// </summary>
    private static readonly FailureDefinitionId OtherFailure = new(Guid.NewGuid());

    private static (FailureProcessingResult result, string shown) Preprocess(params FailureMessageAccessor[] failures)
    {
        var console = Console.Out;
        var shown = new StringWriter();
        // Console output is process-wide; the finally block puts the old writer back even when the
        // preprocessor throws.
        Console.SetOut(shown);
        try
        {
            var result = new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(failures));
            return (result, shown.ToString());
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void ThirdAttemptedResolutionRollsBackWithTheErrorDialog()
    {
        // One failure with three resolutions already tried.
        var (result, shown) = Preprocess(new FailureMessageAccessor(OtherFailure,
            FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.DetachElements));

        Assert.Equal(FailureProcessingResult.ProceedWithRollBack, result);
        Assert.Contains("Cannot resolve failures", shown);
    }

    [Fact]
    public void CannotMakeTypeRollsBackSilently()
    {
        // CannotMakeTypeCB rolls back with no dialog, even next to another failure.
        var (result, shown) = Preprocess(
            new FailureMessageAccessor(OtherFailure, FailureResolutionType.Default),
            new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB));

        Assert.Equal(FailureProcessingResult.ProceedWithRollBack, result);
        Assert.Equal("", shown);
    }

    [Fact]
    public void OtherFailuresAndNoneContinue()
    {
        Assert.Equal(FailureProcessingResult.Continue, Preprocess().result);
        // Two attempted resolutions still continue, so the tests place the rollback at the third.
        Assert.Equal(FailureProcessingResult.Continue, Preprocess(new FailureMessageAccessor(OtherFailure,
            FailureResolutionType.Default, FailureResolutionType.DeleteElements)).result);
    }
}
