/*
 * Builds the display data for a settings tree: one TreeNodeInfoVM per tree section, each holding a
 * caption, an icon pack URI, a visibility flag and a preview key, and then pushes that data onto
 * the real tree tabs. Static factories build one variant for each host (wall, floor, roof) and
 * configuration. The siding, vertical-siding and batten factories are layered: each starts from
 * the result of the previous factory and overwrites only what differs. The host constructor copies
 * the floor or roof variant into itself through SetTo(TreeNodesInfoVM). SetTo(collection) and
 * SetTabNames write captions, icons and visibility onto tabs matched by TAG, and GetPreviewImage
 * turns a tag and a StudType into a preview key using Ct and Ft. Captions and visibility read
 * GLOBAL_STATE and GLOBAL_SETTINGS, so the result reflects that state at the moment of
 * construction.
 */
using Autodesk.Revit.DB.Structure;
using GarroRio.Revit.FramingExtensions4D.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses;
using DefaultConfig = GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;
using GarroRio.Revit.FramingExtensions4D.Forms.RP;
using GarroRio.Wpf.Extensions.ObservableCollections;
using System.Linq;
using NoggingInfoVM = GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.NoggingInfoVM;

namespace GarroRio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds twenty section nodes plus the host type and configuration type that select their
    /// icons, captions and preview keys. The nodes are plain references, so two instances linked by
    /// SetTo(TreeNodesInfoVM) share and mutate the same node objects.
    /// </summary>
    public class TreeNodesInfoVM
    {
        #region Fields
        /// <summary>
        /// Stays FloorFrame when only the parameterless constructor runs. GetPreviewImage treats
        /// any value other than WallFrame as floor-like, so such an instance picks the "Floor"
        /// prefix when Ct is Wood.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;
        /// <summary>
        /// Not set in any initializer. The host constructor with WallFrame never assigns it either,
        /// so GetPreviewImage then chooses its prefix from the enum's default value until a factory
        /// or SetTo sets Ct.
        /// </summary>
        private DefaultConfig.Config.ConfigurationType ct;
        /// <summary>
        /// Each node starts with a localized caption, a pack URI that points into this assembly's
        /// embedded images, and two key strings. The floor and roof factories later read
        /// PreviewResourceImage and prefix it. Because of that, every factory must start from a
        /// freshly constructed instance; prefixing twice would produce keys such as "FloorFloor…".
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
        /// <summary>
        /// This literal caption never reaches the user unchanged, because the parameterless
        /// constructor replaces it and every construction path runs that constructor first.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
        /// <summary>
        /// Nogging and Nogging2 start with the same icon. The host constructor and the factories
        /// give them separate icons depending on material and host.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Bridging");
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
        /// <summary>
        /// DetailsOnStud borrows the vertical-holes icon here. The floor, roof and siding factories
        /// replace it or hide the node.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""), "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");
        #endregion
        #region Methods
        /// <summary>
        /// Runs this() first, so the field defaults and the GLOBAL_STATE-based captions exist
        /// before any floor or roof template is copied over them. The order of the steps below
        /// matters: template copy, then the steel changes, then the host-specific nogging icons.
        /// Each later step overwrites part of the earlier one.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            Ft = ft;
            if (ft != FrameHostType.WallFrame)
            {
                if (ft == FrameHostType.RoofFrame)
                {
                    // GetRoofInfo builds a separate instance, and SetTo copies its node
                    // references, Ft and Ct into this one. The nodes created by this() are
                    // therefore discarded and replaced, and Ct becomes Wood.
                    GetRoofInfo().SetTo(this);
                }
                else
                {
                    // Every host that is neither WallFrame nor RoofFrame takes the floor template.
                    GetFloorInfo().SetTo(this);
                }
            }
            // Steel changes the icon, the TAG and the preview key of both nogging nodes. For
            // non-wall hosts the block below overwrites the icons again, so only TAG and preview
            // survive. A steel floor, for example, ends with Nogging preview "Bridging" instead of
            // the floor template's prefixed key.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
                _nogging2.PreviewResourceImage = "Bridging";
            }
            // Runs after the steel block, so the host-specific nogging icons win over the steel
            // ones on floors and roofs.
            if (ft != FrameHostType.WallFrame)
            {
                // The enum name becomes the folder name. RoofFrame gives
                // …\Tree\RoofFrame\Noging.png, the same folder GetRoofInfo uses for its other
                // icons.
                string frameHostFolder = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + frameHostFolder + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + frameHostFolder + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Used by every factory and by the host constructor, so these captions are always computed
        /// from GLOBAL_STATE at the moment the instance is created.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // Joins the localized host name to the localized "framing" caption with a single space
            // between them.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            // For roofs the whole caption is replaced by a dedicated roof string instead of being
            // built from the host name.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }

            // The L, T and V keys repeat the ones used in the field initializers. FConnection
            // receives a different key from its initializer's free-end key, and this assignment is
            // the one that stays.
            this.LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            this.TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            this.VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            this.FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Builds a complete floor variant on a fresh instance: Ft FloorFrame, Ct Wood, icons from
        /// the FloorFrame folder, floor captions, and preview keys with a "Floor" prefix. The host
        /// constructor copies the result into itself for every non-wall, non-roof host.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        { 
            TreeNodesInfoVM floorInfo = new TreeNodesInfoVM();
            floorInfo.Ft = FrameHostType.FloorFrame;
            floorInfo.Ct = DefaultConfig.Config.ConfigurationType.Wood;
            // Every section icon is switched to its counterpart in the FloorFrame image folder.
            floorInfo.CommonSettings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            floorInfo.WallFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            floorInfo.WindowFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            floorInfo.DoorFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            floorInfo.OpeningFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            floorInfo.LConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            floorInfo.TConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            floorInfo.FConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            floorInfo.VConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            floorInfo.Ridge.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            floorInfo.Nogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            floorInfo.Nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            // VerticalNogging reuses the continuous nogging image rather than having a floor image
            // of its own.
            floorInfo.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            floorInfo.Brace.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            floorInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            floorInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            floorInfo.CutOpenings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";            
            floorInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            floorInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            floorInfo.VertHolesElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
            // CommonSettings receives a complete key instead of a prefixed one, so it is not
            // repeated in the prefix block below.
            floorInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";
            // Floor-specific caption keys replace the wall captions for the detail, service-hole
            // and additional-element sections.
            floorInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            floorInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            floorInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            floorInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            floorInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            // Floors show window framing and ridge but hide door framing and the L, T and V
            // connections. FConnection and the remaining nodes keep their default visibility.
            floorInfo.WindowFraming.IsVisible = true;
            floorInfo.DoorFraming.IsVisible = false;
            floorInfo.Ridge.IsVisible = true;
            floorInfo.LConnection.IsVisible = false;
            floorInfo.TConnection.IsVisible = false;
            floorInfo.VConnection.IsVisible = false;
            floorInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // Each preview key is prefixed exactly once. This only works because floorInfo is new;
            // a node whose key is "Nogging" becomes "FloorNogging".
            string floorPrefix = "Floor";
            floorInfo.WallFraming.PreviewResourceImage = floorPrefix + floorInfo.WallFraming.PreviewResourceImage;
            floorInfo.WindowFraming.PreviewResourceImage = floorPrefix + floorInfo.WindowFraming.PreviewResourceImage;
            floorInfo.DoorFraming.PreviewResourceImage = floorPrefix + floorInfo.DoorFraming.PreviewResourceImage;
            floorInfo.OpeningFraming.PreviewResourceImage = floorPrefix + floorInfo.OpeningFraming.PreviewResourceImage;
            floorInfo.LConnection.PreviewResourceImage = floorPrefix + floorInfo.LConnection.PreviewResourceImage;
            floorInfo.TConnection.PreviewResourceImage = floorPrefix + floorInfo.TConnection.PreviewResourceImage;
            floorInfo.FConnection.PreviewResourceImage = floorPrefix + floorInfo.FConnection.PreviewResourceImage;
            floorInfo.VConnection.PreviewResourceImage = floorPrefix + floorInfo.VConnection.PreviewResourceImage;
            floorInfo.Ridge.PreviewResourceImage = floorPrefix + floorInfo.Ridge.PreviewResourceImage;
            floorInfo.Nogging.PreviewResourceImage = floorPrefix + floorInfo.Nogging.PreviewResourceImage;
            floorInfo.Nogging2.PreviewResourceImage = floorPrefix + floorInfo.Nogging2.PreviewResourceImage;
            floorInfo.VerticalNogging.PreviewResourceImage = floorPrefix + floorInfo.VerticalNogging.PreviewResourceImage;
            // Brace keeps its existing preview key, without the prefix.
            floorInfo.Brace.PreviewResourceImage = floorInfo.Brace.PreviewResourceImage;
            return floorInfo;
        }

        /// <summary>
        /// Mirrors GetFloorInfo for roofs, using the RoofFrame image folder and a "Roof" preview
        /// prefix. The captions still come from the floor-specific keys, and the visibility choices
        /// are the same as for floors.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            TreeNodesInfoVM roofInfo = new TreeNodesInfoVM();
            roofInfo.Ft = FrameHostType.RoofFrame;
            roofInfo.Ct = DefaultConfig.Config.ConfigurationType.Wood;
            roofInfo.CommonSettings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            roofInfo.WallFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            roofInfo.WindowFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            roofInfo.DoorFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            roofInfo.OpeningFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            roofInfo.LConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            roofInfo.TConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            roofInfo.FConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            roofInfo.VConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            roofInfo.Ridge.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            roofInfo.Nogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            roofInfo.Nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            roofInfo.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            roofInfo.Brace.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            roofInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            roofInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            roofInfo.CutOpenings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            roofInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            roofInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            roofInfo.VertHolesElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            // As on floors, CommonSettings takes a complete key and is left out of the prefix
            // loop.
            roofInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";
            roofInfo.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            roofInfo.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            roofInfo.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            roofInfo.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            roofInfo.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");
            roofInfo.WindowFraming.IsVisible = true;
            roofInfo.DoorFraming.IsVisible = false;
            roofInfo.Ridge.IsVisible = true;
            roofInfo.LConnection.IsVisible = false;
            roofInfo.TConnection.IsVisible = false;
            roofInfo.VConnection.IsVisible = false;
            roofInfo.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");
            // The local name reads "floor", but the prefix is "Roof". A Ridge key "X" becomes
            // "RoofX".
            string floorPrefix = "Roof";
            roofInfo.WallFraming.PreviewResourceImage = floorPrefix + roofInfo.WallFraming.PreviewResourceImage;
            roofInfo.WindowFraming.PreviewResourceImage = floorPrefix + roofInfo.WindowFraming.PreviewResourceImage;
            roofInfo.DoorFraming.PreviewResourceImage = floorPrefix + roofInfo.DoorFraming.PreviewResourceImage;
            roofInfo.OpeningFraming.PreviewResourceImage = floorPrefix + roofInfo.OpeningFraming.PreviewResourceImage;
            roofInfo.LConnection.PreviewResourceImage = floorPrefix + roofInfo.LConnection.PreviewResourceImage;
            roofInfo.TConnection.PreviewResourceImage = floorPrefix + roofInfo.TConnection.PreviewResourceImage;
            roofInfo.FConnection.PreviewResourceImage = floorPrefix + roofInfo.FConnection.PreviewResourceImage;
            roofInfo.VConnection.PreviewResourceImage = floorPrefix + roofInfo.VConnection.PreviewResourceImage;
            roofInfo.Ridge.PreviewResourceImage = floorPrefix + roofInfo.Ridge.PreviewResourceImage;
            roofInfo.Nogging.PreviewResourceImage = floorPrefix + roofInfo.Nogging.PreviewResourceImage;
            roofInfo.Nogging2.PreviewResourceImage = floorPrefix + roofInfo.Nogging2.PreviewResourceImage;
            roofInfo.VerticalNogging.PreviewResourceImage = floorPrefix + roofInfo.VerticalNogging.PreviewResourceImage;
            roofInfo.Brace.PreviewResourceImage = roofInfo.Brace.PreviewResourceImage;
            return roofInfo;
        }

        /// <summary>
        /// Builds the log-wall variant, and serves as the base layer for GetSidingInfo,
        /// GetVerticalSidingInfo and GetBattenInfo. It starts from the WallFrame host constructor,
        /// so no floor or roof template is applied and Ft is WallFrame. Icons come from the Log
        /// folder, and most preview keys collapse to "LogOpeningFrame".
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // The host argument passed to the constructor is fixed to WallFrame, so this starting
            // point does not depend on the ft argument.
            TreeNodesInfoVM treeNodesInfoVM = new TreeNodesInfoVM(FrameHostType.WallFrame);
            treeNodesInfoVM.Ct = DefaultConfig.Config.ConfigurationType.WoodLog;
            treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            treeNodesInfoVM.CommonSettings.PreviewResourceImage = "LogWallFrame";
            treeNodesInfoVM.WallFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            treeNodesInfoVM.WindowFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            treeNodesInfoVM.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.DoorFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            treeNodesInfoVM.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.OpeningFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            treeNodesInfoVM.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.LConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            treeNodesInfoVM.TConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            treeNodesInfoVM.FConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            treeNodesInfoVM.VConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            treeNodesInfoVM.Ridge.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            // The nogging sections share one opening-frame preview instead of their own keys.
            treeNodesInfoVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            treeNodesInfoVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            treeNodesInfoVM.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
            // A literal caption, not a localized one. GetSidingInfo replaces it with a localized
            // string.
            treeNodesInfoVM.Nogging.DisplayName = "Wood Log";
            treeNodesInfoVM.Brace.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Log walls show all four connection types and the additional horizontal and vertical
            // elements. They hide brace, ridge, cut openings, vertical holes and both detail
            // sections.
            treeNodesInfoVM.Brace.IsVisible = false;
            treeNodesInfoVM.Ridge.IsVisible = false;
            treeNodesInfoVM.LConnection.IsVisible = true;
            treeNodesInfoVM.TConnection.IsVisible = true;
            treeNodesInfoVM.VConnection.IsVisible = true;
            treeNodesInfoVM.FConnection.IsVisible = true;
            treeNodesInfoVM.CutOpenings.IsVisible = false;
            treeNodesInfoVM.HorAdditionalElements.IsVisible = true;
            treeNodesInfoVM.DetailsOnStud.IsVisible = false;
            treeNodesInfoVM.VerAdditionalElements.IsVisible = true;
            treeNodesInfoVM.VertHolesElements.IsVisible = false;
            treeNodesInfoVM.DetailsOnHorElements.IsVisible = false;
            // Replaces the "LogOpeningFrame" key set on DoorFraming above; the door preview ends
            // on the bottom-plate-cut key.
            treeNodesInfoVM.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            treeNodesInfoVM.LConnection.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.TConnection.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.FConnection.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.VConnection.PreviewResourceImage = "LogOpeningFrame";
            // The last assignment wins: Nogging2 ends with the generic Tree\Noging.png icon, not
            // the Log one set earlier.
            treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return treeNodesInfoVM;
        }

        /// <summary>
        /// Builds the nailer variant on a WallFrame base. Ct comes from the caller's cf, so
        /// GetPreviewImage's prefix depends on cf, and configuration types missing from that switch
        /// give an empty prefix. Icons come from the Nail folder.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, DefaultConfig.Config.ConfigurationType cf)
        {
            TreeNodesInfoVM treeNodesInfoVM = new TreeNodesInfoVM(FrameHostType.WallFrame);
            treeNodesInfoVM.Ct = cf;
            treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            treeNodesInfoVM.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            treeNodesInfoVM.WallFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            treeNodesInfoVM.WindowFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            treeNodesInfoVM.DoorFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            treeNodesInfoVM.OpeningFraming.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            treeNodesInfoVM.LConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            treeNodesInfoVM.TConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            treeNodesInfoVM.FConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            treeNodesInfoVM.VConnection.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            treeNodesInfoVM.Ridge.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";           
            treeNodesInfoVM.Brace.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
            treeNodesInfoVM.Brace.IsVisible = false;
            // Horizontal nogging is hidden in the concrete tool unless OPEN_ALL_TREE is set; see
            // IsConcreteVisible.
            treeNodesInfoVM.Nogging.IsVisible = IsHorizontalNoggingVisible(treeNodesInfoVM.Ct);
            treeNodesInfoVM.Nogging2.IsVisible = true;
            treeNodesInfoVM.TConnection.IsVisible = false;
            treeNodesInfoVM.DetailsOnStud.IsVisible = false;
            treeNodesInfoVM.CutOpenings.IsVisible = false;
            treeNodesInfoVM.HorAdditionalElements.IsVisible = true;            
            treeNodesInfoVM.VerAdditionalElements.IsVisible = true;
            treeNodesInfoVM.VertHolesElements.IsVisible = false;
            treeNodesInfoVM.DetailsOnHorElements.IsVisible = false;
            // This is the final assignment to TConnection, so the nailer tree shows the T
            // connection.
            treeNodesInfoVM.TConnection.IsVisible = true;
            return treeNodesInfoVM;
        }

        /// <summary>
        /// Third layer: log, then siding, then vertical siding. Ct is changed after GetSidingInfo
        /// has already computed visibility. The visibility helpers read only IsConcreteVisible, so
        /// the order does not change which nodes are shown.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        { 
            TreeNodesInfoVM treeNodesInfoVM = GetSidingInfo(ft);
            treeNodesInfoVM.Ct = DefaultConfig.Config.ConfigurationType.VerticalSiding;
            // The CommonSettings, opening and connection previews switch to vertical-siding keys.
            // WindowFraming and VConnection keep the keys inherited from the siding layer.
            treeNodesInfoVM.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            treeNodesInfoVM.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeNodesInfoVM.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeNodesInfoVM.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            treeNodesInfoVM.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            // Doors get the vertical-siding bottom-plate-cut preview instead of the log one
            // inherited from GetLogInfo.
            treeNodesInfoVM.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            treeNodesInfoVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";           
            // Two assignments in a row. The VerticalNoging.png icon is the one VerticalNogging
            // keeps.
            treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // CommonSettings shares the vertical nogging icon, replacing whatever icon the siding
            // layer chose for it.
            treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return treeNodesInfoVM;
        }

        /// <summary>
        /// Second layer on top of GetLogInfo. It sets Ct to Siding and relabels the nogging
        /// sections as siding. For walls it adjusts icons and previews in place. For floors and
        /// roofs it swaps nearly every icon for a flooring set and renames the nogging sections to
        /// transverse and longitudinal flooring. Visibility that both branches share is applied
        /// after the branch.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        { 
            TreeNodesInfoVM treeNodesInfoVM = GetLogInfo(ft);
            treeNodesInfoVM.Ct = DefaultConfig.Config.ConfigurationType.Siding;
            treeNodesInfoVM.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // The second argument passed here is "Roofing", while the other calls in this file
            // pass an empty string.
            treeNodesInfoVM.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Roofing");
            treeNodesInfoVM.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");
            // Wall siding keeps the log icons and only changes the nogging icons, the previews and
            // some connection visibility.
            if (ft == FrameHostType.WallFrame)
            {
                // VerticalNogging gets two icon assignments in this branch; the later
                // VerticalNoging.png one is the one that stays.
                treeNodesInfoVM.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";                

                treeNodesInfoVM.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";

                treeNodesInfoVM.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                treeNodesInfoVM.LConnection.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.TConnection.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.FConnection.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.VConnection.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.LConnection.IsVisible = true;
                treeNodesInfoVM.FConnection.IsVisible = true;
                // This value is recomputed after the branch, so the later assignment decides Ridge
                // visibility.
                treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
                treeNodesInfoVM.TConnection.IsVisible = true;
            }
            else
            {
                // Selects the image folder: floors use Floor_Flooring and roofs use Roof_Flooring.
                // Every host other than RoofFrame, including unexpected values, falls back to
                // Floor.
                string customTreePrefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    customTreePrefix = "Roof";
                }
                treeNodesInfoVM.CommonSettings.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Common_Settings.png";
                treeNodesInfoVM.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                treeNodesInfoVM.WallFraming.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Wall_Framing.png";
                treeNodesInfoVM.WindowFraming.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Window_Framing.png";
                treeNodesInfoVM.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.DoorFraming.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Door_Framing.png";
                treeNodesInfoVM.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.OpeningFraming.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Opening_Framing.png";
                treeNodesInfoVM.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.LConnection.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\L_Connections.png";
                treeNodesInfoVM.TConnection.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\T_Connections.png";
                treeNodesInfoVM.FConnection.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Free_End_Connection.png";
                treeNodesInfoVM.VConnection.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\V_Connections.png";
                treeNodesInfoVM.Ridge.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Ridge.png";
                treeNodesInfoVM.Nogging.PreviewResourceImage = "LogOpeningFrame";
                // Both horizontal nogging nodes reuse the flooring Common_Settings image as their
                // icon.
                treeNodesInfoVM.Nogging.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Common_Settings.png";
                treeNodesInfoVM.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.Nogging2.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Common_Settings.png";
                treeNodesInfoVM.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                treeNodesInfoVM.VerticalNogging.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\FLFlooring.png";
                // Nogging2 receives a literal caption, while the other two nogging sections get
                // localized captions below.
                treeNodesInfoVM.Nogging2.DisplayName = "Flooring";
                treeNodesInfoVM.Brace.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Flooring\\Bracing.png";
                treeNodesInfoVM.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                // Floors and roofs with flooring show wall, window and free-end sections, plus
                // both nogging rows and the vertical row. They hide door framing and the L, T and
                // V connections.
                treeNodesInfoVM.WallFraming.IsVisible = true;
                treeNodesInfoVM.WindowFraming.IsVisible = true;
                treeNodesInfoVM.DoorFraming.IsVisible = false;
                treeNodesInfoVM.LConnection.IsVisible = false;
                treeNodesInfoVM.FConnection.IsVisible = true;
                treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
                treeNodesInfoVM.VConnection.IsVisible = false;
                treeNodesInfoVM.TConnection.IsVisible = false;
                treeNodesInfoVM.Nogging2.IsVisible = true;
                treeNodesInfoVM.Brace.IsVisible = false;
                treeNodesInfoVM.VerticalNogging.IsVisible = true;
                treeNodesInfoVM.Nogging.IsVisible = IsHorizontalNoggingVisible(treeNodesInfoVM.Ct);
                // Vertical and horizontal nogging are relabelled as longitudinal and transverse
                // flooring.
                treeNodesInfoVM.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                treeNodesInfoVM.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // These three icons come from the plain FloorFrame or RoofFrame folders that
                // GetFloorInfo and GetRoofInfo use, not from the flooring folder.
                treeNodesInfoVM.VerAdditionalElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + customTreePrefix + "Frame\\AddVer.png";
                treeNodesInfoVM.HorAdditionalElements.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + customTreePrefix + "Frame\\AddHor.png";
                treeNodesInfoVM.CutOpenings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + customTreePrefix + "Frame\\CutOpenings.png";
            }
            // Applies to both branches and overrides them. For example, the floor branch sets
            // Brace.IsVisible to false, but IsBraceVisible then makes it true unless the concrete
            // tool is active without OPEN_ALL_TREE.
            treeNodesInfoVM.CutOpenings.IsVisible = true;
            treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
            treeNodesInfoVM.HorAdditionalElements.IsVisible = true;
            treeNodesInfoVM.VerAdditionalElements.IsVisible = true;
            treeNodesInfoVM.Brace.IsVisible = IsBraceVisible(treeNodesInfoVM.Ct);
            treeNodesInfoVM.DetailsOnStud.IsVisible = false;
            treeNodesInfoVM.VertHolesElements.IsVisible = false;
            treeNodesInfoVM.DetailsOnHorElements.IsVisible = false;
            return treeNodesInfoVM;
        }

        /// <summary>
        /// The result comes only from IsConcreteVisible; the ct argument does not influence it. The
        /// same holds for IsBraceVisible and IsHorizontalNoggingVisible below.
        /// </summary>
        private static bool IsRidgeVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();                     
        }

        private static bool IsBraceVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return IsConcreteVisible();            
        }

        private static bool IsHorizontalNoggingVisible(DefaultConfig.Config.ConfigurationType ct)
        { 
            return IsConcreteVisible();
        }

        /// <summary>
        /// Returns false only when the concrete tool is active and OPEN_ALL_TREE is false. Outside
        /// the concrete tool, or with OPEN_ALL_TREE on, it returns true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return GLOBAL_STATE.IsConcreteTool() == false || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Third layer on top of GetSidingInfo. It sets Ct to Batting, points every opening,
        /// nogging and connection preview at one batten key, and then makes the tree either a
        /// horizontal-nailer wall tree or a floor/roof batten tree.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            TreeNodesInfoVM treeNodesInfoVM = GetSidingInfo(ft);
            treeNodesInfoVM.Ct = DefaultConfig.Config.ConfigurationType.Batting;
            treeNodesInfoVM.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // A temporary caption: both branches below replace Nogging's caption, with the
            // horizontal nailer string on walls and "Batten" on floors and roofs.
            treeNodesInfoVM.Nogging.DisplayName = "Roofing";
            treeNodesInfoVM.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            treeNodesInfoVM.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            // Walls use log and horizontal-nailer icons and localized nailer captions, and show
            // the L and F connections.
            if (ft == FrameHostType.WallFrame)
            {
                treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                treeNodesInfoVM.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                treeNodesInfoVM.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                // Overwrites the previous line, so Nogging keeps the HorizontalNailer icon.
                // CommonSettings shares that icon.
                treeNodesInfoVM.Nogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                treeNodesInfoVM.CommonSettings.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                treeNodesInfoVM.Nogging2.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                treeNodesInfoVM.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                treeNodesInfoVM.LConnection.IsVisible = true;
                treeNodesInfoVM.FConnection.IsVisible = true;
                treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
            }
            else
            {
                // Image folders become Floor_Batten or Roof_Batten. Every host other than
                // RoofFrame takes the Floor folder.
                string customTreePrefix = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    customTreePrefix = "Roof";
                }
                treeNodesInfoVM.CommonSettings.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Common_Settings.png";
                treeNodesInfoVM.WallFraming.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Wall_Framing.png";
                treeNodesInfoVM.WindowFraming.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Window_Framing.png";
                treeNodesInfoVM.DoorFraming.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Door_Framing.png";
                treeNodesInfoVM.OpeningFraming.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Opening_Framing.png";
                treeNodesInfoVM.LConnection.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\L_Connections.png";
                treeNodesInfoVM.TConnection.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\T_Connections.png";
                treeNodesInfoVM.FConnection.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Free_End_Connection.png";
                treeNodesInfoVM.VConnection.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\V_Connections.png";
                treeNodesInfoVM.Ridge.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Ridge.png";
                treeNodesInfoVM.Nogging.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Noging.png";
                treeNodesInfoVM.Nogging2.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Noging.png";
                // VerticalNogging takes its icon from the plain FloorFrame or RoofFrame folder
                // instead of the batten folder.
                treeNodesInfoVM.VerticalNogging.ResourceImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + customTreePrefix + "Frame\\ContinuousNoging.png";                
                treeNodesInfoVM.Brace.ResourceImage = $"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\{customTreePrefix}_Batten\\Bracing.png";
                treeNodesInfoVM.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                treeNodesInfoVM.Nogging.DisplayName = "Batten";
                // Replaces the BattenOpeningFrame preview set above for these three connections.
                treeNodesInfoVM.LConnection.PreviewResourceImage = "BattenFreeEnd";
                treeNodesInfoVM.TConnection.PreviewResourceImage = "BattenFreeEnd";
                treeNodesInfoVM.FConnection.PreviewResourceImage = "BattenFreeEnd";
                treeNodesInfoVM.WallFraming.IsVisible = true;                
                treeNodesInfoVM.LConnection.IsVisible = false;
                treeNodesInfoVM.FConnection.IsVisible = true;
                treeNodesInfoVM.Ridge.IsVisible = IsRidgeVisible(treeNodesInfoVM.Ct);
                treeNodesInfoVM.TConnection.IsVisible = false;
                // Floor and roof battens hide the second horizontal nogging row but show the
                // vertical one.
                treeNodesInfoVM.Nogging2.IsVisible = false;
                treeNodesInfoVM.VerticalNogging.IsVisible = true;
            }
            // Applies to both branches and replaces the vertical siding caption inherited from
            // GetSidingInfo.
            treeNodesInfoVM.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return treeNodesInfoVM;
        }

        /// <summary>
        /// Copies Ct, Ft and all twenty node references into TreeInfo. The nodes themselves are
        /// shared, not duplicated, so changing a node through one instance afterwards is visible
        /// through the other. A null target does nothing.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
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
        /// Pushes caption, icon and, unless OPEN_ALL_TREE is set, visibility from each node onto
        /// the first tab whose TAG matches. Each lookup has its own try so that one failing tab
        /// does not stop the rest. A tab TAG that matches no lookup is left untouched. If TreeTabs
        /// is null, every lookup throws and is swallowed, and nothing changes.
        /// </summary>
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {
                try
                {
                    // FirstOrDefault updates only the first tab with a given TAG; later tabs with
                    // the same TAG keep their current values.
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings");                            
                    SetTo(tabInfo, CommonSettings);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming");                    
                    SetTo(tabInfo, WallFraming);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming");                    
                    SetTo(tabInfo, WindowFraming);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming");                    
                    SetTo(tabInfo, DoorFraming);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming");                    
                    SetTo(tabInfo, OpeningFraming);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "LConnection");                    
                    SetTo(tabInfo, LConnection);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "TConnection");                    
                    SetTo(tabInfo, TConnection);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "FConnection");                    
                    SetTo(tabInfo, FConnection);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "VConnection");                    
                    SetTo(tabInfo, VConnection);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "Ridge");                    
                    SetTo(tabInfo, Ridge);
                }
                catch { }                

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "Nogging");                    
                    SetTo(tabInfo, Nogging);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2");                    
                    SetTo(tabInfo, Nogging2);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging");                    
                    SetTo(tabInfo, VerticalNogging);
                }
                catch { }

                try
                {
                    // Trees that use bridging tags receive the same node data as the nogging tags.
                    // A collection holding both "Nogging" and "Bridging" gets Nogging's data
                    // written to two tabs.
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "Bridging");                    
                    SetTo(tabInfo, Nogging);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2");                    
                    SetTo(tabInfo, Nogging2);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings");                    
                    SetTo(tabInfo, CutOpenings);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "Brace");
                    SetTo(tabInfo, Brace);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements");                    
                    SetTo(tabInfo, HorAdditionalElements);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements");                    
                    SetTo(tabInfo, VerAdditionalElements);
                }
                catch { }

                try
                {
                    // The tab TAG is "VerHoleElements", which differs in spelling from the
                    // property name.
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements");                    
                    SetTo(tabInfo, VertHolesElements);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements");                    
                    SetTo(tabInfo, DetailsOnHorElements);
                }
                catch { }

                try
                {
                    var tabInfo = TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud");                    
                    SetTo(tabInfo, DetailsOnStud);
                }
                catch { }
            }
            catch { }            
        }

        /// <summary>
        /// A null realNode is skipped. A null nodeInfo throws on the first read, and the catch
        /// swallows it, leaving the tab unchanged.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // With OPEN_ALL_TREE on, tabs keep whatever visibility they already have, so
                    // the tree can show sections that the factories hid.
                    if(GLOBAL_SETTINGS.OPEN_ALL_TREE == false)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a preview resource key from three parts: a prefix chosen by Ct (and by Ft for
        /// Wood), a tag and a stud type. For example, Ct Batting, tag "DoorFraming" and KingStud
        /// give "BattenDoorFraming_King_Studs".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            string prefix = "";
            // Configuration types with no case here, such as ones passed into GetNailerInfo, leave
            // the prefix empty, and the plain wall keys are used.
            switch (Ct)
            {
                case DefaultConfig.Config.ConfigurationType.Wood:
                    // Both floors and roofs map to "Floor" here. A Wood roof with TopStud, for
                    // example, gives "FloorWallFraming_Top_Plate".
                    if (Ft != FrameHostType.WallFrame)//Floor and Roof
                    {
                        prefix = "Floor";
                    }
                    break;
                // Log and siding share the "Log" image set.
                case DefaultConfig.Config.ConfigurationType.WoodLog:
                case DefaultConfig.Config.ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case DefaultConfig.Config.ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
                case DefaultConfig.Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
            }

            try
            {
                switch (tag)
                {
                    // Openings and windows share the window key set.
                    case "OpeningFraming":
                    case "WindowFraming":
                        {
                            switch (studType)
                            {
                                case StudType.HeaderStud:
                                    return prefix + "WindowFraming_Header";
                                case StudType.KingStud:
                                    return prefix + "WindowFraming_King_Studs";                                    
                                case StudType.SillStud:
                                    return prefix + "WindowFraming_Sill";
                                case StudType.TrimmerStud:
                                    return prefix + "WindowFraming_Trimmer_Studs";
                                case StudType.TopTrimmerStud:
                                    return prefix + "WindowFraming_Top_Trimmer_Studs";
                                case StudType.BottomCripleStud:
                                    return prefix + "WindowFraming_Bottom_Cripple_Studs";
                                case StudType.TopCrippleStud:
                                    return prefix + "WindowFraming_Top_Cripple_Studs";
                                case StudType.BottomTrimmerStud:
                                    return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                                case StudType.TopSupportHeaderStud:
                                    return prefix + "WindowFraming_Header";
                            }
                            // Stud types with no window key fall back to the WindowFraming node's
                            // own preview, even when the tag is "OpeningFraming".
                            return WindowFraming.PreviewResourceImage;
                        }
                    case "DoorFraming":
                        {
                            switch (studType)
                            {
                                case StudType.HeaderStud:
                                    return prefix + "DoorFraming_Header";
                                case StudType.KingStud:
                                    return prefix + "DoorFraming_King_Studs";                                    
                                case StudType.SillStud:
                                    // Doors reuse the window sill key instead of having a door
                                    // sill key.
                                    return prefix + "WindowFraming_Sill";
                                case StudType.TrimmerStud:
                                    return prefix + "DoorFraming_Trimmer_Studs";
                                case StudType.TopTrimmerStud:
                                    return prefix + "DoorFraming_Top_Trimmer_Studs";                                
                                case StudType.TopCrippleStud:
                                    return prefix + "DoorFraming_Top_Cripple_Studs";
                                case StudType.BottomTrimmerStud:
                                // Bottom trimmer and bottom cripple studs have no door key, so the
                                // DoorFraming node's own preview is returned.
                                case StudType.BottomCripleStud:
                                    return DoorFraming.PreviewResourceImage;
                                case StudType.TopSupportHeaderStud:
                                    return prefix + "DoorFraming_Header";
                            }
                            return DoorFraming.PreviewResourceImage;
                        }
                    // Every other tag, including null, lands here, and every path through the
                    // inner switch returns.
                    default:
                        {
                            switch (studType)
                            {
                                case StudType.TopStud:
                                    return prefix + "WallFraming_Top_Plate";
                                case StudType.BottomStud:
                                    // The tag chooses the bottom-plate variant. "Bottom_Plate_Cut"
                                    // with prefix "Log" gives "LogWallFraming_Bottom_Plate_Cut",
                                    // and any other tag gives the plain bottom plate key.
                                    switch (tag)
                                    {
                                        case "Bottom_Plate_Cut":
                                            return prefix + "WallFraming_Bottom_Plate_Cut";
                                        case "Bottom_Plate__Not_Cut":
                                            return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                        default:
                                            return prefix + "WallFraming_Bottom_Plate";
                                    }
                                // The tag itself is the key suffix. Tag "Nogging" with prefix
                                // "Log" gives "LogNogging".
                                case StudType.NoggingStud:
                                    return prefix + tag;
                                case StudType.VerticalStud:
                                    return prefix + "WallFraming_Vertical_Stud";
                                // WallEndFEnd and every unlisted stud type share the opening-frame
                                // key.
                                case StudType.WallEndFEnd:
                                default:
                                    return prefix + "OpeningFrame";
                            }
                        }
                }
            }
            catch
            {}
            // Reached only if the switch above throws; the OpeningFraming node's preview is then
            // used.
            return OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Renames the rule parameter providers under each tab, using names derived from their stud
        /// type, configuration and material. Nogging providers get an index suffix. Providers under
        /// double-tab openings are renamed one level deeper in the same way. Failures are swallowed
        /// per tab and per double-tab provider, so one bad entry leaves the others renamed.
        /// </summary>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (NameIRuleParameterProviderExtended treeNodeProvider in treeTabs)
                    {
                        try
                        {
                            // Tabs with no providers, and tabs for the details, holes and
                            // additional-element sections, keep their existing provider names.
                            if (treeNodeProvider?.RuleParamProvider != null &&
                                treeNodeProvider.TAG != "DetailsOnHorElements" && treeNodeProvider.TAG != "VerHoleElements" && treeNodeProvider.TAG != "DetailsOnStud" &&
                                treeNodeProvider.TAG != "AdditionalDetails" && treeNodeProvider.TAG != "HorAdditionalElements")
                            {
                                foreach (IRuleParameterExtendedProvider provider in treeNodeProvider.RuleParamProvider)
                                {
                                    // Providers tagged CustomDisplayName keep their name, and they
                                    // are also not checked for double-tab children.
                                    if (provider.TAG == "CustomDisplayName")
                                    {
                                        continue;
                                    }
                                    // These three tags keep their own names but still fall through
                                    // to the double-tab check below.
                                    if (provider.TAG != "CustomHeaderSill" &&
                                        provider.TAG != "JoinedOpeningBottomTrimmer" &&
                                        provider.TAG != "JoinedTrimmerCustomType")
                                    {
                                        // Uses the provider's GroupName as the fallback when no
                                        // stud-type name is found.
                                        string name = GetTabName(Ct, provider.TAG, provider.GroupName, provider.StudsType, mt);
                                        switch (provider)
                                        {
                                            case NoggingInfoVM nogging:
                                                // Each nogging row gets a suffix built from its
                                                // index, so rows with the same base name remain
                                                // distinguishable.
                                                provider.DisplayName = name + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nogging.Index);
                                                break;
                                            case NoggingBlockVm nogging:
                                                provider.DisplayName = name + nogging.GetIndexString();
                                                break;
                                            default:
                                                provider.DisplayName = name;
                                                break;
                                        }
                                    }
                                    
                                    // Only providers of this type carry nested providers. Their
                                    // RuleParameters are scanned for values that hold a provider
                                    // collection.
                                    var doubleConProp = provider as DoubleTabOpeningRuleParameterProviderBase;
                                    if (doubleConProp != null)
                                    {
                                        try
                                        {
                                            foreach (RuleParameterExtended subProvIvm in doubleConProp.RuleParameters)
                                            {
                                                // Parameters whose value is not a provider
                                                // collection are skipped. Only collections typed
                                                // exactly as shown here match the pattern.
                                                if (subProvIvm.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> listBase)
                                                {

                                                    foreach (IRuleParameterExtendedProvider property in listBase)
                                                    {
                                                        if (property != null)
                                                        {
                                                            // Nested header-sill and custom-display-name
                                                            // providers keep their names. Unlike the top level,
                                                            // the two joined-trimmer tags are renamed here.
                                                            if (property.TAG == "CustomHeaderSill")
                                                            {
                                                                continue;
                                                            }
                                                            if (property.TAG == "CustomDisplayName")
                                                            {
                                                                continue;
                                                            }
                                                            string subName = GetTabName(Ct, property.TAG, property.GroupName, property.StudsType, mt);
                                                            switch (property)
                                                            {
                                                                case NoggingInfoVM nogging:
                                                                    property.DisplayName = subName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(nogging.Index);
                                                                    // continue and break have the same effect here,
                                                                    // because the renaming is the last step for each
                                                                    // nested provider.
                                                                    continue;
                                                                case NoggingBlockVm nogging:
                                                                    property.DisplayName = subName + nogging.GetIndexString();
                                                                    continue;
                                                                default:
                                                                    property.DisplayName = subName;
                                                                    break;
                                                            }                                                            
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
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
        /// Returns the name for stud type st from StudTypeUtilities when st is valid and the lookup
        /// gives non-blank text. Otherwise, or if the lookup throws, it returns defaultValue. An
        /// INVALID stud type, for example, always yields defaultValue.
        /// </summary>
        private string GetTabName(DefaultConfig.Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    string newName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    // An empty or whitespace-only name counts as missing, so the caller's
                    // GroupName is kept.
                    if (string.IsNullOrWhiteSpace(newName) == false)
                    {
                        return newName;
                    }
                }
            }
            catch
            {}
            return defaultValue;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Plain accessors over the fields. SetTo(TreeNodesInfoVM) uses the setters to swap whole
        /// node references, so nodes replaced that way are shared with the source instance.
        /// </summary>
        public FrameHostType Ft { get => _ft; set => _ft = value; }
        public DefaultConfig.Config.ConfigurationType Ct { get => ct; set => ct = value; }
        /// <summary>
        /// Replacing a node here does not touch the tabs. SetTo(collection) has to run again for
        /// the tree to show the new node's data.
        /// </summary>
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
        #endregion



    }    
}
