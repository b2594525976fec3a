/*
 * Bundles a Revit view, a list of ElementOrLinkedElement items and a TaggingConfiguration into one
 * settable holder with no behaviour of its own.
 */
using TeltaLix.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using TeltaLix.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TeltaLix.Revit.SmartTags
{
    class ElementsToTag
    {
        public View View { get; set; }
        /// <summary>
        /// Starts as null, because the class never creates the list itself.
        /// </summary>
        public List<ElementOrLinkedElement> ElementsComb { get; set; }
        public TaggingConfiguration TagConfig { get; set; }

    }
}
