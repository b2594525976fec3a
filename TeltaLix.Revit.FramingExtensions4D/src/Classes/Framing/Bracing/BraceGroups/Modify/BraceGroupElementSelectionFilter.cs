/*
 * Restricts Revit picking to elements that pass a supplied stud filter and that a frame lookup
 * places in a bracing group segment, while references are always rejected.
 */
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses;
using TeltaLix.Revit.FramingExtensions4D.Classes.Services.Search;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify
{
    public class BraceGroupElementSelectionFilter : ISelectionFilter
    {
        /// <summary>
        /// Wrapped filter that must accept an element before any frame lookup is attempted.
        /// </summary>
        private readonly ISelectionFilter _studFilter;


        public BraceGroupElementSelectionFilter(ISelectionFilter studFilter)
        {
            _studFilter = studFilter;
        }


        public bool AllowElement(Element elem)
        {
            if (_studFilter.AllowElement(elem))
            {
                try
                {
                    // Any exception from the lookup or segment search is swallowed, so the element
                    // is rejected instead of breaking the pick.
                    TotalFrame wallFrame = ExtractFrameRelatedDataFromElement.GetFrameFromStud(elem);

                    if (wallFrame?.CommonWallFrameInfo != null)
                    {
                        // Matched by the element's UniqueId, so only members already in a bracing
                        // segment pass.
                        if (wallFrame.FindBracingGroupSegmentByBeamUid(elem.UniqueId) != null)
                        {
                            return true;
                        }
                    }
                }
                catch
                {
                    //Не найден судя по всему wallFrame вед элеиент - обычный швеллер
                }
            }

            return false;
        }


        public bool AllowReference(Reference reference, XYZ position)
        {
            //Конкретно тут ссылками не пользуемся - отдаю false везде
            return false;
        }
    }
}
