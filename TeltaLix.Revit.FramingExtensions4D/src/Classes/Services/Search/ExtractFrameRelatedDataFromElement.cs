using System.IO;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Services.Search
{
    /// <summary>
    /// Reads frame data back from the model: each stud names its wall by UniqueId, and the wall
    /// holds its frame as XML.
    /// </summary>
    public static class ExtractFrameRelatedDataFromElement
    {
        public const string FrameHostParameterName = "TeltaLix_FrameHostUid";
        public const string FrameDataParameterName = "TeltaLix_FrameData";

        /// <summary>
        /// Null when the stud or its wall holds no frame data; throws when the data can't be read.
        /// </summary>
        public static TotalFrame GetFrameFromStud(Element stud)
        {
            string wallUid = stud.LookupParameter(FrameHostParameterName)?.AsString();
            Element wall = stud.Document.GetElement(wallUid);
            string frameXml = wall?.LookupParameter(FrameDataParameterName)?.AsString();

            if (string.IsNullOrEmpty(frameXml))
            {
                return null;
            }

            using var reader = new StringReader(frameXml);
            return (TotalFrame)new XmlSerializer(typeof(TotalFrame)).Deserialize(reader);
        }
    }
}
