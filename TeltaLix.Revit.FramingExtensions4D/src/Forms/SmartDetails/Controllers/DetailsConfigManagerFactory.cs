/*
 * Picks the configuration manager behind a smart-details tree window from a global tool-type
 * setting, not from the arguments. Both managers get the same caller values, except the document
 * and action executor, which only the non-MEP manager takes.
 */
using System.Collections.Generic;
using TeltaLix.Repository.Configuration;
using TeltaLix.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using TeltaLix.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using TeltaLix.Revit.FramingExtensions4D.Forms.SmartDetails.VM;
using TeltaLix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using TeltaLix.CommonControls.UI.TreeConfiguration;
using TeltaLix.Common.Excecutors.Implementations;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers {
    public static class DetailsConfigManagerFactory {
        /// <summary>
        /// Callers receive the manager through the shared interface, and which concrete type they
        /// get depends on what SmartDetailsGlobalSettings holds at call time.
        /// </summary>
        public static IConfigManagerVM<DetailsConfigurationTreeWindowVM> Create(
            SmartDetailsConfigurationType configType,
            UIApplication uiApp,
            TreeConfigMainWindow window,
            Document doc,
            bool isUpdate,
            List<SmartDetailHost> selectedElements,
            SmartDetailsConfiguration externalConfigFromElement = null,
            bool isOneUpdate = false,
            bool canBeModless = true,
            ActionExecutor actionExecutor = null) {

            if (SmartDetailsGlobalSettings.SmartDetailsToolType.IsMepHanges()) {
                // doc and actionExecutor are not passed here, so their values have no effect on
                // this path.
                return new MepConfigurationsManager(
                    configType,
                    uiApp,
                    window,
                    isUpdate,
                    selectedElements,
                    externalConfigFromElement,
                    isOneUpdate,
                    canBeModless);
            }

            // Every other tool type ends up here, with the optional arguments passed on unchanged,
            // including a null actionExecutor.
            return new ConfigManagerSettings(
                configType,
                uiApp,
                window,
                doc,
                isUpdate,
                selectedElements,
                externalConfigFromElement,
                isOneUpdate,
                canBeModless,
                actionExecutor);
        }
    }
}
