/*
 * Describes a framing settings tree as twenty TreeNodeInfoVM nodes, each with a caption, an icon
 * pack URI, a preview image name and a visibility flag, plus the host type Ft and the
 * configuration type Ct. The host-type constructor and the static Get…Info factories build a
 * configured instance, and several of them are stacked. Log and nailer start from a wall-frame
 * instance, siding builds on log, and batten and vertical siding build on siding, each overwriting
 * what the layer below set. SetTo with a tab collection copies captions, icons and visibility onto
 * live tabs found by tag, and SetTabNames renames the parameter providers inside those tabs.
 * GetPreviewImage turns a tab tag and a stud type into a preview name whose prefix depends on Ct
 * and, for wood, on Ft. Captions and several visibilities read localisation, GLOBAL_STATE and
 * GLOBAL_SETTINGS while the instance is built, so an instance keeps the values those had at that
 * moment.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using TeltaLix.Wpf.Extensions.ObservableCollections;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using TeltaLix.Revit.FramingExtensions4D.Classes.Mark;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;
using TeltaLix.Revit.FramingExtensions4D.Forms.RP;
using Autodesk.Revit.DB.Structure;

namespace TeltaLix.Revit.FramingExtensions4D.Forms;

/// <summary>
/// Each instance starts with its own node objects from the field initialisers. After
/// SetTo(TreeNodesInfoVM) runs, two instances share the same nodes. Besides the nodes,
/// GetPreviewImage reads Ct and Ft, and SetTabNames reads Ct.
/// </summary>
public class TreeNodesInfoVM
{
    #region Fields

    /// <summary>
    /// Starts as FloorFrame. An instance made with the parameterless constructor alone and never
    /// given a host type is therefore not a wall host to GetPreviewImage. With Ct set to Wood, such
    /// an instance would get the "Floor" prefix.
    /// </summary>
    private FrameHostType _ft = FrameHostType.FloorFrame;

    /// <summary>
    /// Stays at the enum's default value until a factory or SetTo assigns it. GetPreviewImage picks
    /// its prefix from this value, and any value its switch does not list gives an empty prefix.
    /// </summary>
    private ConfigurationType _ct;

    /// <summary>
    /// Field initialisers run for every new instance, before any constructor body. Each instance
    /// therefore gets fresh node objects whose captions come from FramingLocalizationUtils at that
    /// moment. All default icons point into the shared Tree folder; the floor, roof, log, nailer,
    /// siding and batten setups replace many of them with paths in their own subfolders.
    /// </summary>
    private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Common_Settings.png", "CommonSettings", "WallFrame");

    /// <summary>
    /// The literal "Wall Framing" caption given here never reaches the tree. The parameterless
    /// constructor, which every construction path runs, replaces it using the global host state.
    /// </summary>
    private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Common_Settings.png", "WallFraming", "OpeningFrame");

    private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Window_Framing.png", "WindowFraming", "WindowFraming");

    private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Door_Framing.png", "DoorFraming", "DoorFraming");

    private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Opening_Framing.png", "OpeningFraming", "OpeningFrame");

    private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\L_Connections.png", "LConnection", "OpeningFrame");

    private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\T_Connections.png", "TConnection", "OpeningFrame");

    private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Free_End_Connection.png", "FConnection", "OpeningFrame");

    private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\V_Connections.png", "VConnection", "OpeningFrame");

    private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Ridge.png", "Ridge", "OpeningFrame");

    private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png", "Nogging", "Nogging");

    /// <summary>
    /// Starts with the same icon and the same third argument as _nogging and differs in caption and
    /// final argument. The main constructor later sets its preview to "Bridging". Depending on
    /// material and host type, it also replaces its icon.
    /// </summary>
    private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png", "Nogging", "Bridging");

    /// <summary>
    /// This entry and the ones below it down to _verAdditionalElements also pass "Nogging" as their
    /// third argument, so that argument does not tell them apart. SetTo with a tab collection does
    /// not read it: it matches tabs through its own fixed tag strings and passes the node objects
    /// directly.
    /// </summary>
    private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");

    private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\CutOpenings.png", "Nogging", "HorizontalServiceHoles");

    private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\AddHor.png", "Nogging", "AddHorElement");

    private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalHoles.png", "Nogging", "AddVerHoles");

    /// <summary>
    /// Starts with the VerticalHoles.png icon and the same final argument as _detailsOnHorElements.
    /// The floor and roof setups switch its icon to DetailsOnHorizontal.png.
    /// </summary>
    private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");

    private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");

    private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\AddVer.png", "Nogging", "AddVerElement");

    private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing"), @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bracing.png", "Brace", "Bracing");

    /// <summary>
    /// Every node property has a public setter. SetTo(TreeNodesInfoVM) relies on these setters to
    /// hand node references to another instance. Assigning a new node through one of them
    /// afterwards ends the sharing for that node only, while the other nodes stay shared.
    /// </summary>
    public FrameHostType Ft { get => _ft; set => _ft = value; }
    public ConfigurationType Ct { get => _ct; set => _ct = value; }
    public TreeNodeInfoVM CommonSettings { get => _commonSettings; set => _commonSettings = value; }
    public TreeNodeInfoVM WallFraming { get => _wallFraming; set => _wallFraming = value; }
    public TreeNodeInfoVM WindowFraming { get => _windowFraming; set => _windowFraming = value; }
    public TreeNodeInfoVM DoorFraming { get => _doorFraming; set => _doorFraming = value; }
    public TreeNodeInfoVM OpeningFraming { get => _openingFraming; set => _openingFraming = value; }
    public TreeNodeInfoVM LConnection { get => _lConnection; set => _lConnection = value; }
    public TreeNodeInfoVM TConnection { get => _tConnection; set => _tConnection = value; }
    public TreeNodeInfoVM FConnection { get => _fConnection; set => _fConnection = value; }
    public TreeNodeInfoVM VConnection { get => _vConnection; set => _vConnection = value; }
    public TreeNodeInfoVM Ridge { get => _ridge; set => _ridge = value; }
    public TreeNodeInfoVM Nogging { get => _nogging; set => _nogging = value; }
    public TreeNodeInfoVM Nogging2 { get => _nogging2; set => _nogging2 = value; }
    public TreeNodeInfoVM VerticalNogging { get => _verticalNogging; set => _verticalNogging = value; }
    public TreeNodeInfoVM CutOpenings { get => _cutOpenings; set => _cutOpenings = value; }
    public TreeNodeInfoVM HorAdditionalElements { get => _horAdditionalElements; set => _horAdditionalElements = value; }
    public TreeNodeInfoVM VertHolesElements { get => _vertHolesElements; set => _vertHolesElements = value; }
    public TreeNodeInfoVM DetailsOnStud { get => _detailsOnStud; set => _detailsOnStud = value; }
    public TreeNodeInfoVM DetailsOnHorElements { get => _detailsOnHorElements; set => _detailsOnHorElements = value; }
    public TreeNodeInfoVM VerAdditionalElements { get => _verAdditionalElements; set => _verAdditionalElements = value; }
    public TreeNodeInfoVM Brace { get => _brace; set => _brace = value; }

    #endregion Fields

    #region Init classes

    /// <summary>
    /// Order of work: the parameterless constructor runs first, then the host-type switch swaps in
    /// floor or roof nodes, then the steel block edits the nodes now in place, and last Nogging2's
    /// preview and, off walls, both nogging icons are set. For example, RoofFrame with Steel ends
    /// with Nogging on Tree\RoofFrame\Noging.png, Nogging2 on Tree\RoofFrame\ContinuousNoging.png,
    /// and both previews "Bridging".
    /// </summary>
    public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
    {
        // Ft is assigned before the switch, but for roof and floor SetTo then copies the built
        // instance's Ft over it. GetRoofInfo stores RoofFrame and GetFloorInfo stores FloorFrame.
        // Every host type other than RoofFrame and WallFrame therefore ends with Ft equal to
        // FloorFrame, while the ft parameter still drives the icon folder at the end.
        Ft = ft;
        // Roof and floor are built on a separate instance, and SetTo then moves that instance's
        // node objects into this one. Only the node references are copied, so the parameterless
        // constructor's values for WallFraming and the connection captions are replaced by the
        // ones set in GetRoofInfo or GetFloorInfo, which ran the same constructor.
        switch (ft)
        {
            case FrameHostType.RoofFrame:
                // GetRoofInfo runs its own parameterless constructor, so the roof nodes carry
                // captions read from the global host state at this same moment. The nodes this
                // instance created in its field initialisers are dropped once SetTo replaces them.
                TreeNodesInfoVM roofInfo = GetRoofInfo();
                roofInfo.SetTo(this);
                break;
            // A wall frame keeps the default nodes set up in the field initialisers and the
            // parameterless constructor.
            case FrameHostType.WallFrame:
                // For a wall frame, Ct is not assigned here and keeps the enum default. A factory
                // such as GetLogInfo or GetNailerInfo sets it afterwards.
                break;
            // Covers FloorFrame and any other host type that is neither RoofFrame nor WallFrame.
            // Through SetTo, Ct also becomes Wood here and in the roof case.
            default:
                TreeNodesInfoVM floorInfo = GetFloorInfo();
                floorInfo.SetTo(this);
                break;
        }
        // This step runs before the host-type step below. For roof and floor, the icons set here
        // are replaced again, but the TAG and preview values set here remain.
        if (mt == StructuralMaterialType.Steel)
        {
            // After the switch, _nogging and _nogging2 refer to the nodes built by the factory for
            // floor and roof. These steel edits therefore land on those node objects, which the
            // discarded factory instance also referenced.
            _nogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bridging.png";
            _nogging.TAG = "Nogging";
            _nogging.PreviewResourceImage = "Bridging";
            _nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Bridging.png";
            _nogging2.TAG = "Nogging";
        }
        // This runs for every material and host type. On floor and roof it replaces the "Floor" or
        // "Roof" prefixed preview that GetFloorInfo or GetRoofInfo gave Nogging2.
        _nogging2.PreviewResourceImage = "Bridging";
        // A wall frame skips this block. Its Nogging keeps Tree\Noging.png under wood or
        // Tree\Bridging.png under steel, and Nogging2 keeps the matching initialiser or steel
        // icon.
        if (ft != FrameHostType.WallFrame)
        {
            // The folder name comes straight from the enum name, so a FloorFrame host reads
            // Tree\FloorFrame\Noging.png. Renaming an enum member therefore needs a matching image
            // folder.
            string ftFolder = ft.ToString();
            // For FloorFrame and RoofFrame, both paths equal the ones GetFloorInfo or GetRoofInfo
            // already set. There, the net effect of this block is to undo the steel icon change
            // while keeping the steel preview.
            _nogging.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "\\Noging.png";
            _nogging2.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "\\ContinuousNoging.png";
        }
    }

    /// <summary>
    /// The wall framing caption depends on the global host state at the moment the instance is
    /// created, not on Ft. A later change to that state does not update an existing instance.
    /// </summary>
    public TreeNodesInfoVM()
    {
        // The caption is the host string, a single space, then the localised framing word. A roof
        // host then replaces the whole caption with its own key, so only non-roof hosts show the
        // composed text.
        _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming");
        if (GLOBAL_STATE.IsRoof())
        {
            _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof");
        }
        // These four lines reset the connection captions that the field initialisers already set.
        // For FConnection the key differs from the initialiser's globalCaptionFreeEndConnection,
        // so the text shown comes from this line.
        LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection");
        TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection");
        VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree");
        FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection");
    }

    /// <summary>
    /// Builds the floor variant on a fresh instance. The preview prefixing below assumes the
    /// default preview names and is applied only once. Running it on an already prefixed instance
    /// would give names such as "FloorFloorOpeningFrame".
    /// </summary>
    public static TreeNodesInfoVM GetFloorInfo()
    {
        // new() is the parameterless constructor, so WallFraming's caption and the connection
        // captions come from global state, not from the FloorFrame value assigned next.
        TreeNodesInfoVM re = new();
        re.Ft = FrameHostType.FloorFrame;
        // Ct is always Wood for this setup. Through SetTo it becomes the host-type constructor's
        // Ct, and that is what makes GetPreviewImage choose the "Floor" prefix there.
        re.Ct = ConfigurationType.Wood;

        // Most icons keep their file name and move into Tree\FloorFrame. WallFraming changes to
        // Wall_Framing.png, Nogging2 and VerticalNogging both change to ContinuousNoging.png, and
        // DetailsOnStud changes to DetailsOnHorizontal.png.
        re.CommonSettings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Common_Settings.png";
        re.WallFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Wall_Framing.png";
        re.WindowFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Window_Framing.png";
        re.DoorFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Door_Framing.png";
        re.OpeningFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Opening_Framing.png";
        re.LConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\L_Connections.png";
        re.TConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\T_Connections.png";
        re.FConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Free_End_Connection.png";
        re.VConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\V_Connections.png";
        re.Ridge.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Ridge.png";
        re.Nogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Noging.png";
        re.Nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
        re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\ContinuousNoging.png";
        re.Brace.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\Bracing.png";

        re.HorAdditionalElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddHor.png";
        re.VerAdditionalElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\AddVer.png";
        re.CutOpenings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\CutOpenings.png";
        re.DetailsOnHorElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
        re.DetailsOnStud.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\DetailsOnHorizontal.png";
        re.VertHolesElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\FloorFrame\VerticalHoles.png";

        // Set directly rather than by prefixing, so the result does not depend on CommonSettings'
        // initial preview value.
        re.CommonSettings.PreviewResourceImage = "FloorWallFrame";
        // VerAdditionalElements gets the same key it was created with. The other four captions
        // switch to their floor-specific keys.
        re.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
        re.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");
        re.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor");
        re.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor");
        re.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor");

        // Nodes not listed here keep the visibility they were created with, for example
        // FConnection, OpeningFraming, Brace and the three nogging nodes.
        re.WindowFraming.IsVisible = true;
        re.DoorFraming.IsVisible = false;
        re.Ridge.IsVisible = true;
        re.LConnection.IsVisible = false;
        re.TConnection.IsVisible = false;
        re.VConnection.IsVisible = false;
        // Ridge also gets a floor-specific caption key here, and the roof setup below reuses it.
        re.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor");
        string frameType = "Floor";

        // Prefixing turns a default preview name into its floor form, for example "Floor" +
        // "OpeningFrame" gives "FloorOpeningFrame".
        re.WallFraming.PreviewResourceImage = frameType + re.WallFraming.PreviewResourceImage;
        re.WindowFraming.PreviewResourceImage = frameType + re.WindowFraming.PreviewResourceImage;
        re.DoorFraming.PreviewResourceImage = frameType + re.DoorFraming.PreviewResourceImage;
        re.OpeningFraming.PreviewResourceImage = frameType + re.OpeningFraming.PreviewResourceImage;
        re.LConnection.PreviewResourceImage = frameType + re.LConnection.PreviewResourceImage;
        re.TConnection.PreviewResourceImage = frameType + re.TConnection.PreviewResourceImage;
        re.FConnection.PreviewResourceImage = frameType + re.FConnection.PreviewResourceImage;
        re.VConnection.PreviewResourceImage = frameType + re.VConnection.PreviewResourceImage;
        re.Ridge.PreviewResourceImage = frameType + re.Ridge.PreviewResourceImage;
        re.Nogging.PreviewResourceImage = frameType + re.Nogging.PreviewResourceImage;
        re.Nogging2.PreviewResourceImage = frameType + re.Nogging2.PreviewResourceImage;
        re.VerticalNogging.PreviewResourceImage = frameType + re.VerticalNogging.PreviewResourceImage;
        // Brace keeps its unprefixed preview name.
        re.Brace.PreviewResourceImage = re.Brace.PreviewResourceImage;

        return re;
    }

    /// <summary>
    /// Same layout as GetFloorInfo with "Roof" folders and prefixes. Roof reuses the floor caption
    /// keys.
    /// </summary>
    public static TreeNodesInfoVM GetRoofInfo()
    {
        TreeNodesInfoVM re = new();
        re.Ft = FrameHostType.RoofFrame;
        re.Ct = ConfigurationType.Wood;

        // The roof icons follow the same file mapping as the floor ones, with Tree\RoofFrame as
        // the folder.
        re.CommonSettings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Common_Settings.png";
        re.WallFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Wall_Framing.png";
        re.WindowFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Window_Framing.png";
        re.DoorFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Door_Framing.png";
        re.OpeningFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Opening_Framing.png";
        re.LConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\L_Connections.png";
        re.TConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\T_Connections.png";
        re.FConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Free_End_Connection.png";
        re.VConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\V_Connections.png";
        re.Ridge.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Ridge.png";
        re.Nogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Noging.png";
        re.Nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
        re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\ContinuousNoging.png";
        re.Brace.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\Bracing.png";

        re.HorAdditionalElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\AddHor.png";
        re.VerAdditionalElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\AddVer.png";
        re.CutOpenings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\CutOpenings.png";
        re.DetailsOnHorElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
        re.DetailsOnStud.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\DetailsOnHorizontal.png";
        re.VertHolesElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\RoofFrame\VerticalHoles.png";

        // Set directly like the floor value, so "Roof" is never prefixed onto CommonSettings'
        // initial preview.
        re.CommonSettings.PreviewResourceImage = "RoofWallFrame";
        re.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud");
        re.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor");  // Повторяющий ключ
        re.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor"); // Повторяющий ключ
        re.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor"); // Повторяющий ключ
        re.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor"); // Повторяющий ключ

        // Visibility matches the floor setup exactly. FConnection, OpeningFraming and Brace keep
        // the visibility they were created with.
        re.WindowFraming.IsVisible = true;
        re.DoorFraming.IsVisible = false;
        re.Ridge.IsVisible = true;
        re.LConnection.IsVisible = false;
        re.TConnection.IsVisible = false;
        re.VConnection.IsVisible = false;
        re.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor"); // Повторяющий ключ
        string frameType = "Roof";

        // For example, "Roof" + "Nogging" gives "RoofNogging".
        re.WallFraming.PreviewResourceImage = frameType + re.WallFraming.PreviewResourceImage;
        re.WindowFraming.PreviewResourceImage = frameType + re.WindowFraming.PreviewResourceImage;
        re.DoorFraming.PreviewResourceImage = frameType + re.DoorFraming.PreviewResourceImage;
        re.OpeningFraming.PreviewResourceImage = frameType + re.OpeningFraming.PreviewResourceImage;
        re.LConnection.PreviewResourceImage = frameType + re.LConnection.PreviewResourceImage;
        re.TConnection.PreviewResourceImage = frameType + re.TConnection.PreviewResourceImage;
        re.FConnection.PreviewResourceImage = frameType + re.FConnection.PreviewResourceImage;
        re.VConnection.PreviewResourceImage = frameType + re.VConnection.PreviewResourceImage;
        re.Ridge.PreviewResourceImage = frameType + re.Ridge.PreviewResourceImage;
        re.Nogging.PreviewResourceImage = frameType + re.Nogging.PreviewResourceImage;
        re.Nogging2.PreviewResourceImage = frameType + re.Nogging2.PreviewResourceImage;
        re.VerticalNogging.PreviewResourceImage = frameType + re.VerticalNogging.PreviewResourceImage;
        re.Brace.PreviewResourceImage = re.Brace.PreviewResourceImage;

        return re;
    }

    /// <summary>
    /// The log setup always starts from a wall frame instance, so none of the floor or roof folder
    /// overrides in the main constructor apply. Siding, vertical siding and batten all build on
    /// this result.
    /// </summary>
    public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
    {
        // Building with WallFrame and the default Wood material runs the whole main constructor
        // without the steel block. The nogging icons therefore start in the plain Tree folder
        // until replaced below. The result's Ft is WallFrame. GetSidingInfo and GetBattenInfo
        // branch on their own ft argument, not on this Ft.
        TreeNodesInfoVM re = new(FrameHostType.WallFrame);
        // With WoodLog, GetPreviewImage uses the "Log" prefix, and SetTabNames passes WoodLog to
        // the stud-name lookup.
        re.Ct = ConfigurationType.WoodLog;

        re.CommonSettings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Common_Settings.png";
        re.CommonSettings.PreviewResourceImage = "LogWallFrame";
        re.WallFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Wall_Framing.png";
        re.WindowFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Window_Framing.png";
        // Several log nodes share the single "LogOpeningFrame" preview.
        re.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
        re.DoorFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Door_Framing.png";
        re.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
        re.OpeningFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Opening_Framing.png";
        re.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
        re.LConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\L_Connections.png";
        re.TConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\T_Connections.png";
        re.FConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Free_End_Connection.png";
        re.VConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\V_Connections.png";
        re.Ridge.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Ridge.png";
        // Nogging, Nogging2 and VerticalNogging all take the shared "LogOpeningFrame" preview. For
        // Nogging2 this replaces the "Bridging" value the main constructor gave it.
        re.Nogging.PreviewResourceImage = "LogOpeningFrame";
        re.Nogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
        re.Nogging2.PreviewResourceImage = "LogOpeningFrame";
        re.Nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Noging.png";
        re.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
        re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";

        // Fixed English text rather than a localisation key, so this caption is the same in every
        // interface language.
        re.Nogging.DisplayName = "Wood Log";
        re.Brace.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\Bracing.png";
        // Brace and Ridge are hidden here whatever the tool. GetSidingInfo later sets both from
        // the concrete-tool rule, so the setups built on siding can show them again.
        re.Brace.IsVisible = false;
        re.Ridge.IsVisible = false;

        // All four connection nodes are shown for log walls. The floor and roof wood setups hide
        // L, T and V.
        re.LConnection.IsVisible = true;
        re.TConnection.IsVisible = true;
        re.VConnection.IsVisible = true;
        re.FConnection.IsVisible = true;

        // Of the detail and additional nodes, only the two additional-element nodes stay visible.
        re.CutOpenings.IsVisible = false;
        re.HorAdditionalElements.IsVisible = true;
        re.DetailsOnStud.IsVisible = false;
        re.VerAdditionalElements.IsVisible = true;
        re.VertHolesElements.IsVisible = false;
        re.DetailsOnHorElements.IsVisible = false;

        // These assignments come after the earlier ones for the same nodes, and the value set last
        // is the one kept. DoorFraming ends on "LogWallFraming_Bottom_Plate_Cut", and Nogging2
        // ends on the shared Tree\Noging.png icon.
        re.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
        re.LConnection.PreviewResourceImage = "LogOpeningFrame";
        re.TConnection.PreviewResourceImage = "LogOpeningFrame";
        re.FConnection.PreviewResourceImage = "LogOpeningFrame";
        re.VConnection.PreviewResourceImage = "LogOpeningFrame";
        re.Nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";

        return re;
    }

    /// <summary>
    /// Starts from a wall frame instance and stores the caller's configuration type. Horizontal
    /// nogging visibility follows the concrete-tool rule in IsConcreteVisible.
    /// </summary>
    public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
    {
        // Like GetLogInfo, this starts from a wall-frame instance, so Ft is WallFrame. Ct is
        // whatever the caller passes, and it decides GetPreviewImage's prefix: a value that switch
        // does not list gives no prefix.
        TreeNodesInfoVM re = new(FrameHostType.WallFrame);
        re.Ct = cf;

        // All nailer icons come from the Tree\Nail folder. Apart from CommonSettings, previews are
        // not touched, so Nogging2 keeps "Bridging" from the main constructor, and the other nodes
        // keep their initial preview values.
        re.CommonSettings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Common_Settings.png";
        re.CommonSettings.PreviewResourceImage = "NailerWallFrame";

        re.WallFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Wall_Framing.png";
        re.WindowFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Window_Framing.png";
        re.DoorFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Door_Framing.png";
        re.OpeningFraming.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Opening_Framing.png";
        re.LConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\L_Connections.png";
        re.TConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\T_Connections.png";
        re.FConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";
        re.VConnection.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\V_Connections.png";
        re.Ridge.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Ridge.png";
        re.Nogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
        re.Nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Noging.png";
        re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";
        re.Brace.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Nail\Bracing.png";
        // Brace is hidden for the nailer whatever the tool. Nogging, by contrast, follows the
        // concrete-tool rule on the next line.
        re.Brace.IsVisible = false;

        re.Nogging.IsVisible = IsHorizontalNoggingVisible(re.Ct);
        re.Nogging2.IsVisible = true;
        re.TConnection.IsVisible = false;
        re.DetailsOnStud.IsVisible = false;
        re.CutOpenings.IsVisible = false;
        re.HorAdditionalElements.IsVisible = true;
        re.VerAdditionalElements.IsVisible = true;
        re.VertHolesElements.IsVisible = false;
        re.DetailsOnHorElements.IsVisible = false;
        // TConnection is set twice in this method, and the last value, visible, is the one that
        // stays.
        re.TConnection.IsVisible = true;
        return re;
    }

    /// <summary>
    /// Layered on GetSidingInfo, which is itself layered on GetLogInfo. Any node not overridden
    /// here keeps its siding or log value.
    /// </summary>
    public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
    {
        // GetSidingInfo receives the same ft. Floor and roof hosts therefore already carry the
        // "_Flooring" icons and flooring captions before the overrides below.
        TreeNodesInfoVM re = GetSidingInfo(ft);
        // With VerticalSiding, GetPreviewImage uses the "VerticalSiding" prefix for every
        // stud-based preview it builds.
        re.Ct = ConfigurationType.VerticalSiding;

        // WindowFraming and VConnection are not changed here, so they keep "LogOpeningFrame" from
        // the layers below for every host type.
        re.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
        re.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
        re.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        re.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        re.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
        re.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

        // These lines run for every host type. On floor and roof, the Nogging2 icon in the
        // "_Flooring" folder becomes Tree\Noging.png.
        re.Nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
        re.Nogging.PreviewResourceImage = "LogOpeningFrame";
        // For a wall host this replaces siding's "NoggingNotAlternating" preview. On floor and
        // roof it equals the value already there.
        re.Nogging2.PreviewResourceImage = "LogOpeningFrame";
        re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
        // Each of these ResourceImage lines overwrites the one before it for the same node, so
        // only the last path is used.
        re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
        re.CommonSettings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
        return re;
    }

    /// <summary>
    /// Starts from the log setup and then branches on host type. Floor and roof use
    /// "Floor_Flooring" or "Roof_Flooring" icon folders; every host type other than RoofFrame and
    /// WallFrame falls into "Floor". The block after the branch then fixes several visibilities for
    /// all host types.
    /// </summary>
    public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
    {
        // Being built on GetLogInfo, the result keeps Ft as WallFrame even for floor and roof.
        // Only the local ft decides which branch runs below.
        TreeNodesInfoVM re = GetLogInfo(ft);
        // With Siding, GetPreviewImage uses the same "Log" prefix as log, while SetTabNames passes
        // Siding itself to the stud-name lookup.
        re.Ct = ConfigurationType.Siding;
        re.CommonSettings.PreviewResourceImage = "SidingWallFrame";
        re.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Flooring");
        re.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding");

        // Example: ft RoofFrame gives ftFolder "Roof", so CommonSettings reads
        // Tree\Roof_Flooring\Common_Settings.png. The three icons at the end of this branch read
        // Tree\RoofFrame\AddVer.png and so on.
        if (ft != FrameHostType.WallFrame)
        {
            string ftFolder = "Floor";
            if (ft == FrameHostType.RoofFrame)
            {
                ftFolder = "Roof";
            }

            re.CommonSettings.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Common_Settings.png";
            re.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
            re.WallFraming.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Wall_Framing.png";
            re.WindowFraming.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Window_Framing.png";
            re.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            re.DoorFraming.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Door_Framing.png";
            re.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            re.OpeningFraming.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Opening_Framing.png";
            re.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            re.LConnection.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\L_Connections.png";
            re.TConnection.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\T_Connections.png";
            re.FConnection.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Free_End_Connection.png";
            re.VConnection.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\V_Connections.png";
            re.Ridge.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Ridge.png";
            re.Nogging.PreviewResourceImage = "LogOpeningFrame";
            // Nogging and Nogging2 both reuse the flooring Common_Settings.png icon, while
            // VerticalNogging gets FLFlooring.png.
            re.Nogging.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Common_Settings.png";
            re.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            re.Nogging2.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Common_Settings.png";
            re.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            re.VerticalNogging.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\FLFlooring.png";
            // A fixed English caption, not a localisation key, applied only on floor and roof.
            re.Nogging2.DisplayName = "Flooring";
            re.Brace.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Flooring\\Bracing.png";
            re.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

            // Floor and roof siding hide the door, the L, T and V connections and the brace. Ridge
            // and transverse nogging follow the concrete-tool rule. The brace state set here is
            // recomputed after the branch.
            re.WallFraming.IsVisible = true;
            re.WindowFraming.IsVisible = true;
            re.DoorFraming.IsVisible = false;
            re.LConnection.IsVisible = false;
            re.FConnection.IsVisible = true;
            re.Ridge.IsVisible = IsRidgeVisible(re.Ct);
            re.VConnection.IsVisible = false;
            re.TConnection.IsVisible = false;
            re.Nogging2.IsVisible = true;
            re.Brace.IsVisible = false;
            re.VerticalNogging.IsVisible = true;
            re.Nogging.IsVisible = IsHorizontalNoggingVisible(re.Ct);
            // The flooring captions replace the siding captions set at the top of the method.
            re.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring");
            re.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring");
            // These three icons come from the plain "FloorFrame" or "RoofFrame" folders rather
            // than the "_Flooring" ones.
            re.VerAdditionalElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + ftFolder + @"Frame\AddVer.png";
            re.HorAdditionalElements.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + ftFolder + @"Frame\AddHor.png";
            re.CutOpenings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + ftFolder + @"Frame\CutOpenings.png";
        }
        else
        {
            // For a wall host, VerticalNogging's icon is assigned twice in this branch. The later
            // path, VerticalSiding\VerticalNoging.png, is the one kept.
            re.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
            re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
            re.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
            re.Nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            // These match the values GetLogInfo leaves, so wall siding shows the same door and
            // connection previews as a log wall.
            re.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            re.LConnection.PreviewResourceImage = "LogOpeningFrame";
            re.TConnection.PreviewResourceImage = "LogOpeningFrame";
            re.FConnection.PreviewResourceImage = "LogOpeningFrame";
            re.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // VConnection visibility is not set here, so it stays visible from GetLogInfo.
            re.LConnection.IsVisible = true;
            re.FConnection.IsVisible = true;
            re.Ridge.IsVisible = IsRidgeVisible(re.Ct);
            re.TConnection.IsVisible = true;
        }

        // This runs after both branches, so it overrides any Ridge visibility set inside them and
        // forces these nodes to the same state for every host type.
        re.CutOpenings.IsVisible = true;
        re.Ridge.IsVisible = IsRidgeVisible(re.Ct);
        re.HorAdditionalElements.IsVisible = true;
        re.VerAdditionalElements.IsVisible = true;
        // Brace is shown except in the concrete tool without OPEN_ALL_TREE. This replaces the
        // hidden state that both the log setup and the floor and roof branch gave it.
        re.Brace.IsVisible = IsBraceVisible(re.Ct);

        // These three stay hidden in every setup built on siding, because neither GetBattenInfo
        // nor GetVerticalSidingInfo changes their visibility.
        re.DetailsOnStud.IsVisible = false;
        re.VertHolesElements.IsVisible = false;
        re.DetailsOnHorElements.IsVisible = false;
        return re;
    }

    /// <summary>
    /// Ridge, brace and horizontal nogging all share one rule. They are hidden only in the concrete
    /// tool, unless OPEN_ALL_TREE is set.
    /// </summary>
    private static bool IsRidgeVisible(ConfigurationType ct)
    {
        return IsConcreteVisible();
    }

    private static bool IsBraceVisible(ConfigurationType ct)
    {
        return IsConcreteVisible();
    }

    private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
    {
        return IsConcreteVisible();
    }

    /// <summary>
    /// True outside the concrete tool. Inside the concrete tool, true only when OPEN_ALL_TREE is
    /// set.
    /// </summary>
    public static bool IsConcreteVisible()
    {
        // Example: in the concrete tool with OPEN_ALL_TREE false this gives false. With
        // OPEN_ALL_TREE true, or outside the concrete tool, it gives true.
        return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
    }

    /// <summary>
    /// Layered on the siding setup, so anything set there, including its shared visibility block,
    /// applies unless it is overridden here. Floor and roof switch to the "_Batten" icon folders.
    /// </summary>
    public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
    {
        // With Batting, GetPreviewImage uses the "Batten" prefix.
        TreeNodesInfoVM re = GetSidingInfo(ft);
        re.Ct = ConfigurationType.Batting;

        re.CommonSettings.PreviewResourceImage = "SidingWallFrame";
        re.Nogging.DisplayName = "Flooring";
        re.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
        // All opening, nogging and connection previews move to "BattenOpeningFrame". Ridge and
        // Brace keep their siding previews.
        re.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
        re.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
        re.Nogging.PreviewResourceImage = "BattenOpeningFrame";
        re.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
        re.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
        re.LConnection.PreviewResourceImage = "BattenOpeningFrame";
        re.TConnection.PreviewResourceImage = "BattenOpeningFrame";
        re.FConnection.PreviewResourceImage = "BattenOpeningFrame";
        re.VConnection.PreviewResourceImage = "BattenOpeningFrame";

        // Example: FloorFrame gives ftFolder "Floor", so CommonSettings reads
        // Tree\Floor_Batten\Common_Settings.png. Any non-wall host other than RoofFrame also uses
        // "Floor".
        if (ft != FrameHostType.WallFrame)
        {
            string ftFolder = "Floor";
            if (ft == FrameHostType.RoofFrame)
            {
                ftFolder = "Roof";
            }

            re.CommonSettings.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Common_Settings.png";
            re.WallFraming.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Wall_Framing.png";
            re.WindowFraming.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Window_Framing.png";
            re.DoorFraming.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Door_Framing.png";
            re.OpeningFraming.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Opening_Framing.png";
            re.LConnection.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\L_Connections.png";
            re.TConnection.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\T_Connections.png";
            re.FConnection.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Free_End_Connection.png";
            re.VConnection.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\V_Connections.png";
            re.Ridge.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Ridge.png";
            re.Nogging.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Noging.png";
            re.Nogging2.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Noging.png";
            // Vertical nogging takes its icon from the "FloorFrame" or "RoofFrame" folder, not
            // from "_Batten".
            re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\" + ftFolder + @"Frame\ContinuousNoging.png";
            re.Brace.ResourceImage = "pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftFolder + "_Batten\\Bracing.png";

            re.CommonSettings.PreviewResourceImage = "BattenWallFrame";
            re.Nogging.DisplayName = "Batten";
            // L, T and F connections switch to "BattenFreeEnd", while VConnection keeps
            // "BattenOpeningFrame".
            re.LConnection.PreviewResourceImage = "BattenFreeEnd";
            re.TConnection.PreviewResourceImage = "BattenFreeEnd";
            re.FConnection.PreviewResourceImage = "BattenFreeEnd";
            // DoorFraming and VConnection are not touched here, so they stay hidden from the floor
            // and roof siding branch. Nogging2 is hidden only for floor and roof batten.
            re.WallFraming.IsVisible = true;
            re.LConnection.IsVisible = false;
            re.FConnection.IsVisible = true;
            re.Ridge.IsVisible = IsRidgeVisible(re.Ct);
            re.TConnection.IsVisible = false;
            re.Nogging2.IsVisible = false;
            re.VerticalNogging.IsVisible = true;
        }
        else
        {
            // For a wall host, VerticalNogging takes Log\SecondaryNoging.png in place of the
            // VerticalSiding icon that the siding wall branch set.
            re.VerticalNogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";

            // On walls the two horizontal nodes get their localised nailer captions. This replaces
            // the "Flooring" text set at the top of the method.
            re.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer");
            re.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2");
            re.Nogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";
            // This overwrites the icon set on the line above, so the HorizontalNailer icon is the
            // one used.
            re.Nogging.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
            re.CommonSettings.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
            // Nogging2 keeps the same plain Tree\Noging.png that the siding wall branch set.
            re.Nogging2.ResourceImage = @"pack://application:,,,/TeltaLix.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\Noging.png";

            re.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
            // TConnection and VConnection are not set here, so they keep the visible state from
            // the siding and log layers.
            re.LConnection.IsVisible = true;
            re.FConnection.IsVisible = true;
            re.Ridge.IsVisible = IsRidgeVisible(re.Ct);
        }

        // This caption is applied after both branches and so replaces the siding caption for every
        // host type.
        re.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree");

        return re;
    }
    /// <summary>
    /// Hands this instance's node objects to the target by reference. Both instances then share the
    /// same nodes, so an edit through one shows in the other. A null target is ignored.
    /// </summary>
    public void SetTo(TreeNodesInfoVM TreeInfo)
    {
        if (TreeInfo != null)
        {
            // Ct and Ft are enum values and are copied. The node properties below hand over
            // references, not new nodes.
            TreeInfo.Ct = Ct;
            TreeInfo.Ft = Ft;
            TreeInfo.CommonSettings = CommonSettings;
            TreeInfo.WallFraming = WallFraming;
            TreeInfo.WindowFraming = WindowFraming;
            TreeInfo.DoorFraming = DoorFraming;
            TreeInfo.OpeningFraming = OpeningFraming;
            TreeInfo.LConnection = LConnection;
            TreeInfo.TConnection = TConnection;
            TreeInfo.FConnection = FConnection;
            TreeInfo.VConnection = VConnection;
            TreeInfo.Ridge = Ridge;
            TreeInfo.Nogging = Nogging;
            TreeInfo.Nogging2 = Nogging2;
            TreeInfo.VerticalNogging = VerticalNogging;
            TreeInfo.Brace = Brace;
            TreeInfo.CutOpenings = CutOpenings;
            TreeInfo.HorAdditionalElements = HorAdditionalElements;
            TreeInfo.VerAdditionalElements = VerAdditionalElements;
            TreeInfo.VertHolesElements = VertHolesElements;
            TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
            TreeInfo.DetailsOnStud = DetailsOnStud;
        }
    }

    /// <summary>
    /// Pushes node captions, icons and visibility onto the live tabs, matched by TAG. A tag with no
    /// matching tab is skipped. Each lookup has its own guard, so a failure on one tab does not
    /// stop the rest.
    /// </summary>
    internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
    {
        // The outer catch covers anything outside the per-tab guards. Each tab lookup below has
        // its own try.
        try
        {
            try
            {
                // FirstOrDefault takes the first tab with the given tag, so when two tabs share a
                // tag only the first is updated. No match gives null, which the private SetTo
                // skips. A null TreeTabs makes FirstOrDefault throw, and each inner catch swallows
                // that, so nothing is applied.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), CommonSettings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), WallFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), WindowFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), DoorFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), OpeningFraming);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), Ridge);
            }
            catch { }
            try
            {
                // Only the tab tagged exactly "Nogging" gets this node. The "Bridging" tab further
                // down is filled from the same node object.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch { }
            try
            {
                // The "Bridging" and "Bridging2" tabs take their values from the same nodes as
                // "Nogging" and "Nogging2".
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), Nogging);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), Nogging2);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), CutOpenings);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), Brace);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch { }
            try
            {
                // The tab tag here is "VerHoleElements", which is not the same string as the
                // property name VertHolesElements.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), VertHolesElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch { }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch { }
        }
        catch { }
    }

    /// <summary>
    /// When OPEN_ALL_TREE is set, the tab's current visibility is left as it is; only the caption
    /// and icon are written.
    /// </summary>
    private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
    {
        try
        {
            if (realNode != null)
            {
                // The caption is written before the icon. If reading nodeInfo throws, for example
                // because it is null, neither is written, and the catch leaves the tab as it was.
                realNode.Name = nodeInfo.DisplayName;
                realNode.ImageResourceName = nodeInfo.ResourceImage;
                if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                {
                    realNode.IsVisible = nodeInfo.IsVisible;
                }
            }
        }
        catch { }
    }


    #endregion Init classes

    #region Set infos

    /// <summary>
    /// Builds a preview resource name from a prefix chosen by configuration type plus a per-stud
    /// suffix. Wall-hosted wood and any configuration type not listed here use no prefix. For
    /// example, Batten with tag "WindowFraming" and KingStud gives
    /// "BattenWindowFraming_King_Studs".
    /// </summary>
    public string GetPreviewImage(string tag, StudType studType)
    {
        // Stays empty for any Ct the switch below does not list, and for wall-hosted wood.
        string framePrefix = "";
        switch (Ct)
        {
            case ConfigurationType.VerticalSiding:
                framePrefix = "VerticalSiding";
                break;

            case ConfigurationType.Siding:
            // Siding and log share the "Log" preview set.
            case ConfigurationType.WoodLog:
                framePrefix = "Log";
                break;

            case ConfigurationType.Batting:
                framePrefix = "Batten";
                break;

            case ConfigurationType.Wood:
                // Both floor and roof wood setups use the "Floor" preview prefix.
                if (Ft != FrameHostType.WallFrame)
                {
                    framePrefix = "Floor";
                }
                break;
        }

        try
        {
            switch (tag)
            {
                // Opening framing reuses the window preview names. Example: Ct VerticalSiding, tag
                // "OpeningFraming" and TrimmerStud give
                // "VerticalSidingWindowFraming_Trimmer_Studs".
                case "OpeningFraming":
                case "WindowFraming":

                    switch (studType)
                    {
                        case StudType.TopSupportHeaderStud:
                        case StudType.HeaderStud:
                            return framePrefix + "WindowFraming_Header";

                        case StudType.KingStud:
                            return framePrefix + "WindowFraming_King_Studs";

                        case StudType.SillStud:
                            return framePrefix + "WindowFraming_Sill";

                        case StudType.TrimmerStud:
                            return framePrefix + "WindowFraming_Trimmer_Studs";

                        case StudType.TopTrimmerStud:
                            return framePrefix + "WindowFraming_Top_Trimmer_Studs";

                        case StudType.BottomCripleStud:
                            return framePrefix + "WindowFraming_Bottom_Cripple_Studs";

                        case StudType.TopCrippleStud:
                            return framePrefix + "WindowFraming_Top_Cripple_Studs";

                        case StudType.BottomTrimmerStud:
                            return framePrefix + "WindowFraming_Bottom_Trimmer_Studs";

                        // Returns the node's stored preview as it is, without framePrefix. It
                        // already carries whatever the factory gave it, for example
                        // "LogOpeningFrame" in the log setup.
                        default:
                            return WindowFraming.PreviewResourceImage;
                    }

                case "DoorFraming":
                    switch (studType)
                    {
                        case StudType.TopSupportHeaderStud:
                        case StudType.HeaderStud:
                            return framePrefix + "DoorFraming_Header";

                        case StudType.KingStud:
                            return framePrefix + "DoorFraming_King_Studs";

                        // A door sill uses the window sill preview name.
                        case StudType.SillStud:
                            return framePrefix + "WindowFraming_Sill";

                        case StudType.TrimmerStud:
                            return framePrefix + "DoorFraming_Trimmer_Studs";

                        case StudType.TopTrimmerStud:
                            return framePrefix + "DoorFraming_Top_Trimmer_Studs";

                        case StudType.TopCrippleStud:
                            return framePrefix + "DoorFraming_Top_Cripple_Studs";

                        // These stud types return DoorFraming's stored preview. In the log setup
                        // that is "LogWallFraming_Bottom_Plate_Cut".
                        case StudType.BottomTrimmerStud:
                        case StudType.BottomCripleStud:
                        default:
                            return DoorFraming.PreviewResourceImage;
                    }

                // Covers every tag other than the three opening tags, including the plate tags
                // checked inside the BottomStud case.
                default:
                    switch (studType)
                    {
                        case StudType.TopStud:
                            return framePrefix + "WallFraming_Top_Plate";

                        case StudType.BottomStud:
                            // For bottom plates, the tag chooses the cut or not-cut preview. Any
                            // other tag gives the plain bottom plate preview.
                            switch (tag)
                            {
                                case "Bottom_Plate_Cut":
                                    return framePrefix + "WallFraming_Bottom_Plate_Cut";

                                // The tag must match exactly, including the double underscore, or
                                // the plain bottom plate name is returned.
                                case "Bottom_Plate__Not_Cut":
                                    return framePrefix + "WallFraming_Bottom_Plate__Not_Cut";

                                default:
                                    return framePrefix + "WallFraming_Bottom_Plate";
                            }

                        case StudType.NoggingStud:
                            // For nogging, the tag itself is the suffix. For example, "Floor" +
                            // "Nogging" gives "FloorNogging".
                            return framePrefix + tag;

                        case StudType.VerticalStud:
                            return framePrefix + "WallFraming_Vertical_Stud";

                        // Example: Ct WoodLog with tag "LConnection" and WallEndFEnd gives
                        // "LogOpeningFrame".
                        case StudType.WallEndFEnd:
                        default:
                            return framePrefix + "OpeningFrame";
                    }
            }
        }
        catch
        { }

        // Reached only if the switch throws. The opening framing preview is then the fallback.
        return OpeningFraming.PreviewResourceImage;
    }

    /// <summary>
    /// Renames the parameter providers under each tab from their stud type, falling back to their
    /// group name. A provider tagged "CustomDisplayName" is skipped entirely, including its nested
    /// lists. The listed detail and additional tabs keep their names.
    /// </summary>
    public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
    {
        // A null collection does nothing. The per-tab try means one failing tab does not stop the
        // others from being renamed.
        try
        {
            if (treeTabs != null)
            {
                foreach (var treeTab in treeTabs)
                {
                    try
                    {
                        // A null tab or a tab without providers is skipped. "AdditionalDetails" is
                        // skipped as well, while tabs tagged "VerAdditionalElements" are still
                        // renamed.
                        if (treeTab?.RuleParamProvider != null && treeTab.TAG != "DetailsOnHorElements" && treeTab.TAG != "VerHoleElements" && treeTab.TAG != "DetailsOnStud" && treeTab.TAG != "AdditionalDetails" && treeTab.TAG != "HorAdditionalElements")
                        {
                            foreach (var rpProvider in treeTab.RuleParamProvider)
                            {
                                if (rpProvider.TAG == "CustomDisplayName")
                                {
                                    continue;
                                }
                                // These providers keep their own captions, but the nested lists of
                                // a double-tab provider below are still renamed.
                                if (rpProvider.TAG != "CustomHeaderSill"
                                    && rpProvider.TAG != "JoinedOpeningBottomTrimmer"
                                    && rpProvider.TAG != "JoinedTrimmerCustomType")
                                {
                                    // GetTabName falls back to the provider's GroupName when no
                                    // stud-type name is found, so the caption is never taken from
                                    // the provider's old DisplayName.
                                    string name = GetTabName(Ct, rpProvider.TAG, rpProvider.GroupName, rpProvider.StudsType, mt);
                                    switch (rpProvider)
                                    {
                                        case NoggingInfoVM nvm:
                                            // Nogging entries get a Roman-numeral suffix from
                                            // their index; the first index gets no numeral.
                                            rpProvider.DisplayName = name + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nvm.Index);
                                            break;

                                        case NoggingBlockVm nbvm:
                                            rpProvider.DisplayName = name + nbvm.GetIndexString();
                                            break;

                                        default:
                                            rpProvider.DisplayName = name;
                                            break;
                                    }
                                }

                                // Double-tab providers hold further providers inside the values of
                                // their rule parameters, and those are renamed in the same way.
                                // The nested loop skips only "CustomHeaderSill" and
                                // "CustomDisplayName".
                                if (rpProvider is DoubleTabOpeningRuleParameterProviderBase doubleProvider)
                                {
                                    // A failure inside this try stops renaming the remaining
                                    // nested items of this provider only. The outer loop then
                                    // continues with the next provider.
                                    try
                                    {
                                        foreach (var rp in doubleProvider.RuleParameters)
                                        {
                                            // Only rule parameters whose value is a provider
                                            // collection are walked. Values of any other type are
                                            // left alone.
                                            if (rp.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> rpSettingsList)
                                            {
                                                foreach (var item in rpSettingsList)
                                                {
                                                    if (item == null)
                                                    {
                                                        continue;
                                                    }
                                                    if (item.TAG == "CustomHeaderSill" || item.TAG == "CustomDisplayName")
                                                    {
                                                        continue;
                                                    }
                                                    string name = GetTabName(Ct, item.TAG, item.GroupName, item.StudsType, mt);

                                                    switch (item)
                                                    {
                                                        case NoggingInfoVM nvm:
                                                            item.DisplayName = name + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nvm.Index);
                                                            break;

                                                        case NoggingBlockVm nbvm:
                                                            item.DisplayName = name + nbvm.GetIndexString();
                                                            break;

                                                        default:
                                                            item.DisplayName = name;
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Returns the stud type name when the stud type is valid and the lookup returns non-blank
    /// text. Otherwise, including when the lookup throws, it returns defaultValue, which is the
    /// provider's GroupName.
    /// </summary>
    private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
    {
        // Example: st INVALID returns defaultValue without a lookup. A lookup that returns an
        // empty or whitespace-only string also returns defaultValue.
        try
        {
            if (st != StudType.INVALID)
            {
                // The lookup receives the configuration type, the material and the tab tag as well
                // as the stud type. The same stud type can therefore be named differently per
                // setup or per tab.
                string stName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);

                if (!String.IsNullOrWhiteSpace(stName))
                {
                    return stName;
                }
            }
        }
        catch
        {
        }

        return defaultValue;
    }
    #endregion Set infos
}
