/*
 * Implements a Revit failures preprocessor that checks each failure message raised during a
 * transaction. It asks for a rollback when a message already has three or more attempted
 * resolutions, showing an error dialog first, or when the message is the family failure stored in
 * cannotMakeTypeDefinition; otherwise processing continues.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace TeltaLix.Revit.Extentions.Forms;
public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
	{
        IList<FailureMessageAccessor> failureMessagesAccessorList = failuresAccessor.GetFailureMessages();
        FailureDefinitionId cannotMakeTypeDefinition = BuiltInFailures.FamilyFailures.CannotMakeTypeCB;

        // The loop returns on the first matching message, so later messages go unchecked.
        foreach (FailureMessageAccessor failureMessageAccessor in failureMessagesAccessorList)
        {
            List<FailureResolutionType> failureResolutionTypeList = failuresAccessor.GetAttemptedResolutionTypes(failureMessageAccessor);

            // Check failure count
            if (failureResolutionTypeList.Count >= 3)
            {
                // Report Error message and Rollback
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }

            // Check failure resolution
            if (failureMessageAccessor.GetFailureDefinitionId() == cannotMakeTypeDefinition)
            {
                // This rollback shows no dialog.
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }

        // Also reached when there are no failure messages.
        return FailureProcessingResult.Continue;
    }
}
