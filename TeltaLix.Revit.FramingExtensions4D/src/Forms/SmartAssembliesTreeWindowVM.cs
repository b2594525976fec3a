/*
 * Builds the settings tree for the smart assemblies window and keeps each tab's preview image in
 * step with the settings. The window view model creates four nodes, each holding one or more tab
 * providers. It subscribes one handler, SettingsChangeed, to change events on several parts of the
 * shared SmartAssembliesSettingsVM. On each such event the handler walks all nodes and tabs and,
 * through reflection, calls any public RefreshTabImages method with that settings object. Most
 * providers turn current setting values into an image file name by appending short letter codes to
 * a base name, then assign it to their inner or outer tab image. Errors while reading settings or
 * refreshing a tab are caught and dropped, so one failing tab does not stop the others from
 * refreshing.
 */
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes;
using TeltaLix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using TeltaLix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TeltaLix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using TeltaLix.Revit.FramingExtensions4D.Forms.SmartAssemblies;
using TeltaLix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using TeltaLix.Wpf.Extensions.ObservableCollections;
using Ac.Mui;
using Autodesk.Revit.DB;
using Prism.Events;


using System.Text;


namespace TeltaLix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain holder for a tree node's caption, visibility flag, image and preview image resource
    /// names, and tag; every value except visibility is set through the constructor, and visibility
    /// starts as true.
    /// </summary>
    public class TreeNodeInfoVM
    {
        private string _displayName;
        private bool _isVisible = true;
        private string _resourceImage;
        private string _previewResourceImage;
        public string PreviewResourceImage { get => _previewResourceImage; set => _previewResourceImage = value; }
        public bool IsVisible { get => _isVisible; set => _isVisible = value; }
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string ResourceImage { get => _resourceImage; set => _resourceImage = value; }
        /// <summary>
        /// A public field rather than a property; the empty default is replaced by whatever tag the
        /// constructor receives.
        /// </summary>
        public string TAG = "";

        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }
    }
    /// <summary>
    /// View model for the smart assemblies tree window: it fills the TreeNodes collection it
    /// inherits from TreeWindowVM and redraws tab images whenever the shared settings change.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }
        /// <summary>
        /// SAS exposes the same field the constructor fills; replacing it later changes which
        /// settings future refreshes read, but the event subscriptions stay on the original object.
        /// </summary>
        public SmartAssembliesSettingsVM SAS { get => _sas; set => _sas = value; }

        /// <summary>
        /// Starts as a fresh settings instance, but the constructor overwrites it with the instance
        /// passed in, so the tabs read the caller's settings.
        /// </summary>
        private SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM() { };
        /// <summary>
        /// Stores the optional event aggregator on the settings object, then hooks the refresh
        /// handler to each settings source before building the nodes. The subscriptions come first
        /// and InitTreeNodes ends with a manual refresh, so the images match the settings both at
        /// start and after any later change.
        /// </summary>
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas, IEventAggregator eventAggregator = null) : base(sas)
        {
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;

            // If the main element priorities or their list are missing, the resulting exception is
            // swallowed here so the remaining subscriptions below still run.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch
            {

            }
            // The visibility object keeps its own front rule, and this window refreshes the tab
            // images.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;


            // Subscribed after the visibility object's own handler; with an ordinary multicast
            // event that handler runs first, so the images are rebuilt from its updated state.
            _sas.VisibilityMainElement.PropertyChanged += SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Attaches the handler to each priority item present at this moment, one subscription
            // per item rather than one on the list.
            _sas.DimesnionPrioritys.Priority.ForEach(x => x.PropertyChanged += SettingsChangeed);
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;

            // Runs last because the refresh it triggers reads the settings reference assigned
            // above.
            InitTreeNodes();
        }

        /// <summary>
        /// Creates the tab providers, groups them into four nodes and adds the nodes to TreeNodes
        /// in this order: Main Element Geometry with six tabs, then Smart Dimensions, Dimensioning
        /// Priority &amp; Notes and Note Positioning with one tab each.
        /// </summary>
        private void InitTreeNodes()
        {
            var TabMainGeometry_CommonDimensioning = new CommonDimensioningInViewTabProvider();

            var TabMainGeometry_DimensioningRules = new DimensioningRulesTabProvider();
            var TabMainGeometry_NonStandartCuts = new NonStandartCutsTabProvider();
            var TabMainGeometry_StandartCuts = new StandartCutsTabProvider();
            var TabMainGeometry_Openings = new OpeningsTabProvider();
            var TabMainGeometry_M_E_onEquality = new MeSlitOnEqualityTabProvider();

            var TabDimensioningSmartDimensions = new SmartDimensioningTabProvider();




            string Main_GeometryName = "Main Element Geometry";
            ObservableCollectionEx<ITreeViewTabProvider> Main_Geometry_Tabs = new ObservableCollectionEx<ITreeViewTabProvider>();
            Main_Geometry_Tabs.Add(TabMainGeometry_CommonDimensioning);
            Main_Geometry_Tabs.Add(TabMainGeometry_DimensioningRules);
            Main_Geometry_Tabs.Add(TabMainGeometry_NonStandartCuts);
            Main_Geometry_Tabs.Add(TabMainGeometry_StandartCuts);
            Main_Geometry_Tabs.Add(TabMainGeometry_Openings);
            Main_Geometry_Tabs.Add(TabMainGeometry_M_E_onEquality);
            // The node receives its caption, its tab list and a tag; the image assigned next is
            // the node's own icon, which no refresh changes.
            TreeViewNodeProvider Main_Geometry = new TreeViewNodeProvider(Main_GeometryName, Main_Geometry_Tabs, TAG: "MainElementGeometry");
            Main_Geometry.ImageResourceName = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\MainGeometry.png";




            string Smart_DimensionsName = "Smart Dimensions";
            ObservableCollectionEx<ITreeViewTabProvider> Smart_Dim_Tabs = new ObservableCollectionEx<ITreeViewTabProvider>();
            Smart_Dim_Tabs.Add(TabDimensioningSmartDimensions);
            TreeViewNodeProvider Smart_Dimensions = new TreeViewNodeProvider(Smart_DimensionsName, Smart_Dim_Tabs, TAG: "SmartDimensions");
            Smart_Dimensions.ImageResourceName = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\SmartDimensions.png";





            TreeNodes.Add(Main_Geometry);
            TreeNodes.Add(Smart_Dimensions);

            var TabDimensionPriority = new DimensionPriorityTabProvider();


            string DimensionPriority_Name = "Dimensioning Priority & Notes";
            var DimensionPriority_Tab = new ObservableCollectionEx<ITreeViewTabProvider>();
            DimensionPriority_Tab.Add(TabDimensionPriority);
            TreeViewNodeProvider DimensionPriority = new TreeViewNodeProvider(DimensionPriority_Name, DimensionPriority_Tab, TAG: "DimPriority");
            DimensionPriority.ImageResourceName = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\DimensioningPriority.png";
            TreeNodes.Add(DimensionPriority);


            var TabNotePosition = new NotePositioningTabProvider();


            string NotePosition_Name = "Note Positioning";
            var NotePosition_Tab = new ObservableCollectionEx<ITreeViewTabProvider>();
            NotePosition_Tab.Add(TabNotePosition);
            TreeViewNodeProvider NotePosition = new TreeViewNodeProvider(NotePosition_Name, NotePosition_Tab, TAG: "DimPriority");
            NotePosition.ImageResourceName = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tree\NotePositioning.png";
            TreeNodes.Add(NotePosition);

            // Fills in every tab image once from the current settings; without this call the tabs
            // would show only their constructor images until the first change event.
            SettingsChangeed(null, null);
        }
        /// <summary>
        /// Refreshes every tab of every node. A provider without a public RefreshTabImages method
        /// is skipped by the null check, and an exception thrown inside one is wrapped by Invoke
        /// and caught here, so the loop moves on to the next tab. Sender and event arguments are
        /// ignored, which lets the method be called directly with nulls.
        /// </summary>
        public void SettingsChangeed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                foreach (var item in TreeNodes)
                {
                    foreach (var tab in item.TabsProvider)
                    {
                        try
                        {
                            // Passes the SAS property, so tabs read the settings object the window
                            // currently holds.
                            tab.GetType().GetMethod("RefreshTabImages")?.Invoke(tab, new object[] { this.SAS });
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
    }
    /// <summary>
    /// Tab for dimension priorities; unlike the other providers, its refresh rewrites the outer
    /// (side) image and leaves the inner image set in the constructor.
    /// </summary>
    public class DimensionPriorityTabProvider : TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";

            TabOutterImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensionPrioritySide.png";
            TabInnerImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png";
        }

        /// <summary>
        /// Builds the side image from the first priority entry marked selected. For example, a
        /// selected HorizontalHost entry gives DimensionPrioritySideHH.png, while no selection, or
        /// a type with no code, gives DimensionPrioritySide.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensionPrioritySide";




                // Errors while looking up the selection are caught here rather than by the outer
                // block, so the base side image is still assigned below.
                try
                {
                    var selectedPriority = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (selectedPriority != null)
                    {
                        switch (selectedPriority.Item)
                        {
                            case DimensionableItemType.Ignore:
                                break;
                            case DimensionableItemType.HorizontalElement:
                                imageName += "HE";
                                break;
                            case DimensionableItemType.OpeningOrCut:
                                imageName += "OO";
                                break;
                            case DimensionableItemType.HorizontalHost:
                                imageName += "HH";
                                break;
                            case DimensionableItemType.ThinDimension:
                                imageName += "TD";
                                break;
                            case DimensionableItemType.AnyPrefabricatedItem:
                                break;
                            case DimensionableItemType.StandformConnector:
                                imageName += "SC";
                                break;
                            case DimensionableItemType.PrefabricatedConnector:
                                imageName += "PC";
                                break;
                            case DimensionableItemType.NonStandformConnector:
                                imageName += "NC";
                                break;
                            case DimensionableItemType.AllOpenings:
                                break;
                            case DimensionableItemType.RoundOrPiledOpening:
                                imageName += "RB";
                                break;
                            case DimensionableItemType.OpeningsWithJoiners:
                                break;
                            case DimensionableItemType.OpeningCutsShouldOnlyBeOnHorizontalHost:
                                break;
                            // Shares the HE code with HorizontalElement, so both show the same
                            // side image.
                            case DimensionableItemType.MarkingElement:
                                imageName += "HE";
                                break;
                            case DimensionableItemType.WorkshopConnectors:
                                imageName += "WS";
                                break;
                            default:
                                break;
                        }
                    }
                }
                catch
                {

                }


                // Builds a full pack URI into the assembly's resources, whereas the inner images
                // set by the other tabs use a relative path.
                TabOutterImage = $@"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\{imageName}.png";
            }
            catch
            {

            }
        }
    }










    /// <summary>
    /// Tab whose inner image encodes the note underline and corner-joining settings.
    /// </summary>
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";

            TabOutterImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NotePositioningSide.png";
        }

        /// <summary>
        /// Letters are appended in the fixed order T, B, L, R, then C. For example, underlines on
        /// with top and right sides and joined corners gives NotePositioningTRC.png; with
        /// underlines off the four side flags are ignored, so only C can be added.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "NotePositioning";
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                    {
                        imageName += "T";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                    {
                        imageName += "B";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                    {
                        imageName += "L";
                    }
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                    {
                        imageName += "R";
                    }
                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    imageName += "C";
                }
                imageName += ".png";
                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";
            }
            catch { }
        }
    }

    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";

        public OpeningsSettings()
        {

        }
    }











    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";

            TabOutterImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\CommonDimensioningSide.png";
        }

        /// <summary>
        /// F, S and B are appended in that order for each of Front, Side and Back that returns
        /// true; all three gives CommonDimensioningFSB.png and none gives CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "CommonDimensioning";
                if (settings.MainElementPriorities.Front())
                {
                    imageName += "F";
                }
                if (settings.MainElementPriorities.Side())
                {
                    imageName += "S";
                }
                if (settings.MainElementPriorities.Back())
                {
                    imageName += "B";
                }
                // The extension is added only after all codes, and the name is joined to a
                // relative Tabs folder path.
                imageName += ".png";
                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";
            }
            catch { }
        }
    }
    public class DimensioningRulesTabProvider : TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";

            TabOutterImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\DimensioningRulesSide.png";
        }
        /// <summary>
        /// Both checks compare the same enum value, so at most one of TL or NS is added; any other
        /// positioning rule gives DimensioningRules.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "DimensioningRules";
                if (settings.PositioningRule == DimensionPositioningRules.TopLevel)
                {
                    imageName += "TL";
                }
                if (settings.PositioningRule == DimensionPositioningRules.NextSegment)
                {
                    imageName += "NS";
                }
                imageName += ".png";
                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";
            }
            catch { }
        }
    }
    public class NonStandartCutsTabProvider : TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";

            TabOutterImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\NonStandartCutsSide.png";
        }
        /// <summary>
        /// Appends the positioning code, TL or NS, and then J when non-standard cuts are joined;
        /// NextSegment with joining gives NonStandartCutsNSJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

            try
            {
                string imageName = "NonStandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.TopLevel)
                {
                    imageName += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NextSegment)
                {
                    imageName += "NS";
                }
                if (settings.JoinNonStandartCuts)
                {
                    imageName += "J";
                }
                imageName += ".png";
                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";
            }
            catch { }
        }
    }
    public class StandartCutsTabProvider : TreeViewTabProviderBase
    {
        public StandartCutsTabProvider()
        {
            TAG = "StandartCuts";
            DisplayName = "StandardCuts";

            TabOutterImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\StandartCutsSide.png";
        }


        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "StandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.TopLevel)
                {
                    imageName += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NextSegment)
                {
                    imageName += "NS";
                }
                // Joining all cuts takes precedence over joining only standard cuts, so at most
                // one of JALL or J is added; TopLevel with both flags set gives
                // StandartCutsTLJALL.png.
                if (settings.JoinStandartAndNonStandartCuts)
                {
                    imageName += "JALL";
                }
                else if (settings.JoinStandartCuts)
                {
                    imageName += "J";
                }
                imageName += ".png";
                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";
            }
            catch { }
        }
    }
    public class OpeningsTabProvider : TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            TAG = "Openings";
            DisplayName = "Openings";

            TabOutterImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\OpeningsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "Openings";
                if (settings.PositioningRule == DimensionPositioningRules.TopLevel)
                {
                    imageName += "TL";
                }
                else if (settings.PositioningRule == DimensionPositioningRules.NextSegment)
                {
                    imageName += "NS";
                }
                if (settings.JoinOpeningsInOneLine)
                {
                    imageName += "J";
                }
                // Exactly one of DO or DC is always added, chosen by whether the threshold exceeds
                // 4. A threshold of 5 with NextSegment and joining gives OpeningsNSJDO.png, while
                // exactly 4 gives OpeningsNSJDC.png.
                if (settings.CutIsOpeningIfBiggerThen > 4)
                {
                    imageName += "DO";
                }
                else
                {
                    imageName += "DC";
                }
                imageName += ".png";
                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";
            }
            catch { }
        }
    }
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG = "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";

            TabOutterImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\JointDimensionsSide.png";
        }
        /// <summary>
        /// Adds J when splitting on equality is enabled, giving JointDimensionsJ.png; otherwise
        /// JointDimensions.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                string imageName = "JointDimensions";
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                {
                    imageName += "J";
                }
                imageName += ".png";
                TabInnerImage = $@"..\Resources\Images\SM\Tabs\{imageName}";
            }
            catch { }
        }
    }
    /// <summary>
    /// Both images are fixed in the constructor; the window's reflection call finds this tab's
    /// refresh method, but the method changes nothing.
    /// </summary>
    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG = "SmartDimensioningTabTemplate";
            // The caption comes from a localization lookup rather than the literal strings the
            // other tabs use.
            DisplayName = Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage = $@"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\SmartDimensionsSide.png";
            TabInnerImage = $@"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {

        }
    }
}
