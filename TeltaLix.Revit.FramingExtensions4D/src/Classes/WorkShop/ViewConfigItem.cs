/*
 * Renames a Revit view to a prefix plus a requested name, and can retry with numbered variants. It
 * reports through its return value, and optionally the assembly error log, whether the view ends
 * up with exactly the requested name. Each attempt is checked by reading the name back from the
 * view, not by trusting the setter.
 */
using Autodesk.Revit.DB;
using TeltaLix.Revit.FramingExtensions4D.Resources.ML;
using TeltaLix.ElementUtils;
using TeltaLix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using TeltaLix.WorkshopDrawings.Assembly.Log;
using TeltaLix.Revit.UnitUtilities;
using System.Text;
using System.Xml.Serialization;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        /// <summary>
        /// Returns true when the view is null or the combined name is blank, because nothing is
        /// attempted then; otherwise it returns true only when the view's name equals the prefix
        /// plus the name.
        /// </summary>
        public bool SetViewName(Autodesk.Revit.DB.View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string viewNameToSet = name;
                        string viewNameWithoutSerialNumberLast = viewNameToSet;
                        // Trailing digits are stripped but at least one character is kept, so
                        // "Section 12" gives the base "Section " and the retries become "Section
                        // 1", "Section 2" and so on.
                        while (viewNameWithoutSerialNumberLast.Length > 1 && char.IsDigit(viewNameWithoutSerialNumberLast[viewNameWithoutSerialNumberLast.Length - 1]))
                        {
                            viewNameWithoutSerialNumberLast = viewNameWithoutSerialNumberLast.Substring(0, viewNameWithoutSerialNumberLast.Length - 1);
                        }

                        // Makes at most 50 attempts; after the last failure the loop ends without
                        // applying the final candidate.
                        for (int u = 1; u <= 50; u++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + viewNameToSet);
                                if (view.GetViewName() != viewNamePrefix + viewNameToSet)
                                {
                                    // A space separates the base from the counter, so "Plan"
                                    // yields "Plan 1" rather than "Plan1".
                                    if (viewNameWithoutSerialNumberLast[viewNameWithoutSerialNumberLast.Length - 1] != ' ')
                                    {
                                        viewNameWithoutSerialNumberLast += " ";
                                    }
                                    viewNameToSet = viewNameWithoutSerialNumberLast + u.ToString();

                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch
                            {
                                // When the setter throws, the next candidate is built from the
                                // unstripped name with no separating space, so "Plan 3" becomes
                                // "Plan 31".
                                viewNameToSet = name + u.ToString();
                            }
                        }
                    }
                    else
                    {
                        // A name the view refuses leaves its old name, which the check below
                        // logs and reports as a failure.
                        try
                        {
                            view.SetViewName(viewNamePrefix + name);
                        }
                        catch
                        {
                        }
                    }
                    // Success is judged against the prefix plus the name as passed, not against
                    // whichever candidate was last applied.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            // The warning text is a localized format string filled with the
                            // requested full name.
                            AssemblyErrorLoger.Log(ReportItemType.LogError, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception outside the per-attempt handlers, such as one from reading the
                // name back, is reported as failure without logging.
                return false;
            }
            return true;
        }
    }
}
