/*
 * Builds the navigation tree for the smart assemblies settings window and keeps each tab's images
 * in step with the current settings. The window view model subscribes to change events on the
 * shared settings object and its nested parts. Each such change runs SettingsChangeed, which walks
 * every node's tabs and, by reflection, calls a RefreshTabImages method on each one, passing the
 * same settings instance. Each tab provider then builds an image file name from a base code plus
 * letter suffixes picked from the settings, and assigns it to one of its tab images. Tabs without
 * that method are skipped, and an exception in one tab is swallowed so the remaining tabs still
 * refresh.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using GarroRio.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using GarroRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using GarroRio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using GarroRio.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using Prism.Events;
using System.ComponentModel;
namespace GarroRio.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Plain holder for a tree node's display name, image, preview image and tag; nothing here
    /// raises change notifications, so later property sets are not pushed to bindings.
    /// </summary>
    public class TreeNodeInfoVM
    {
        string _displayName;
        string _resourceImage;
        string _previewResourceImage;
        public string PreviewResourceImage { get => _previewResourceImage; set => _previewResourceImage = value; }
        public bool IsVisible { get => _isVisible; set => _isVisible = value; }
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string ResourceImage { get => _resourceImage; set => _resourceImage = value; }

        /// <summary>
        /// Nodes start visible unless a caller clears the flag.
        /// </summary>
        bool _isVisible = true;
        public string TAG = "";
        public TreeNodeInfoVM(string name, string imageResource,string tag,string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            TAG = tag;
        }

    }    

    /// <summary>
    /// Owns the tree nodes and wires the settings object's change events so that any relevant edit
    /// refreshes every tab image.
    /// </summary>
    public class SmartAssembliesTreeWindowVM : TreeWindowVM
    {
        public Document ProjectDocument { get; set; }
        public SmartAssembliesSettingsVM SAS { get => _sas; set => _sas = value; }
        /// <summary>
        /// The constructor replaces this default instance with the one passed in, so the default
        /// only matters if the constructor is bypassed.
        /// </summary>
        SmartAssembliesSettingsVM _sas = new SmartAssembliesSettingsVM();
        public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas,IEventAggregator eventAggregator=null) : base(sas)
        {
            // The aggregator is written onto the settings object before anything else, so omitting
            // the argument sets the settings' aggregator to null.
            sas._eventAggregator = eventAggregator;
            _sas = sas;
            _sas.PropertyChanged += SettingsChangeed;
            // An exception while reaching the priorities list, such as a null part, skips only
            // this subscription; construction goes on and the other events are still wired.
            try
            {
                _sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
            }
            catch { }
            // Visibility changes go to the visibility object's own handler, not to the tree
            // refresh.
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.VisibilityMainElement.PropertyChanged += _sas.VisibilityMainElement.SettingsChangeed;
            _sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;
            // Only priority items already in the list at this point get the handler; items added
            // later are not subscribed here.
            _sas.DimesnionPrioritys.Priority.ForEach(x => { x.PropertyChanged += SettingsChangeed; });
            _sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged += SettingsChangeed;
            // Runs after the subscriptions and ends with a refresh, so the images match the
            // settings from the start.
            InitTreeNodes();
        }

        /// <summary>
        /// Creates four top-level nodes in this order: main element geometry with six tabs, smart
        /// dimensions, dimensioning priority and note positioning. Each of the last three holds a
        /// single tab. Each provider instance belongs to exactly one node, and those same instances
        /// are the ones SettingsChangeed refreshes later.
        /// </summary>
        void InitTreeNodes()
        {
            var CommonDims = new CommonDimensioningInViewTabProvider();
            var DimRules = new DimensioningRulesTabProvider();
            var NSC = new NonStandartCutsTabProvider();
            var SC = new StandartCutsTabProvider();
            var Openings = new OpeningsTabProvider();
            var MS = new MeSlitOnEqualityTabProvider();
            var SD = new SmartDimensioningTabProvider();


            var mainElementName = "Main Element Geometry";
            // Tabs appear in the order they are added here.
            var TabsMainElement = new ObservableCollectionEx<ITreeViewTabProvider>();
            TabsMainElement.Add(CommonDims);
            TabsMainElement.Add(DimRules);
            TabsMainElement.Add(NSC);
            TabsMainElement.Add(SC);
            TabsMainElement.Add(Openings);
            TabsMainElement.Add(MS);
            // The third argument is the node's tag, separate from its display name.
            var me = new TreeViewNodeProvider(mainElementName, TabsMainElement, "MainElementGeometry");
            me.ImageResourceName = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\MainGeometry.png";
            var sdName = "Smart Dimensions";
            ObservableCollectionEx<ITreeViewTabProvider> TabsSmartDims = new ObservableCollectionEx<ITreeViewTabProvider>();
            TabsSmartDims.Add(SD);
            var sd = new TreeViewNodeProvider(sdName, TabsSmartDims, "SmartDimensions");
            sd.ImageResourceName = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\SmartDimensions.png";
            // TreeNodes comes from the base class; the order of these adds sets the order of the
            // nodes.
            TreeNodes.Add(me);
            TreeNodes.Add(sd);

            var DimPriority = new DimensionPriorityTabProvider();
            var DimPriorityName = "Dimensioning Priority & Notes";
            ObservableCollectionEx<ITreeViewTabProvider> TabsDimPriority = new ObservableCollectionEx<ITreeViewTabProvider>();
            TabsDimPriority.Add(DimPriority);
            var dp = new TreeViewNodeProvider(DimPriorityName, TabsDimPriority, "DimPriority");
            dp.ImageResourceName = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\DimensioningPriority.png";
            TreeNodes.Add(dp);

            var NotePositioning = new NotePositioningTabProvider();
            var NotePositioningName = "Note Positioning";
            ObservableCollectionEx<ITreeViewTabProvider> TabsNotePositioning = new ObservableCollectionEx<ITreeViewTabProvider>();
            TabsNotePositioning.Add(NotePositioning);
            var np = new TreeViewNodeProvider(NotePositioningName, TabsNotePositioning, "DimPriority");
            np.ImageResourceName = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tree\\NotePositioning.png";
            TreeNodes.Add(np);
            // The handler ignores both arguments, so nulls are accepted; this fills every tab
            // image from the initial settings.
            SettingsChangeed(null, null);
        }
        /// <summary>
        /// Serves as the handler for every subscribed settings event and as the initial refresh.
        /// Every node is cast to TreeViewNodeProvider, so a node of another type throws, and the
        /// outer catch then stops the rest of the walk. For each tab it looks up a public method
        /// named RefreshTabImages and invokes it with the shared settings.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (TreeViewNodeProvider treeChildNode in TreeNodes)
                {
                    foreach (var tab in treeChildNode.TabsProvider)
                    {
                        try
                        {
                            var type = tab.GetType();
                            // Returns null when the tab has no such method, and the
                            // null-conditional call then skips it. A mismatched signature or an
                            // error inside the method throws, and the inner catch moves on to the
                            // next tab.
                            var mtd = type.GetMethod("RefreshTabImages");
                            mtd?.Invoke(tab, new object[] { SAS });
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Tab whose side image, not its inner image, tracks which priority item is selected.
    /// </summary>
    public class DimensionPriorityTabProvider: TreeViewTabProviderBase
    {
        public DimensionPriorityTabProvider()
        {
            TAG = "DimensioningPriority";
            DisplayName = "Dimensioning Priority and Notes";
            TabOutterImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
            TabInnerImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";
        }
        /// <summary>
        /// Takes the first selected priority item and appends a two-letter code for its type, so an
        /// Opening gives DimensionPrioritySideOO.png. Thickness and height share the HE code. With
        /// nothing selected, or a type not listed, the name stays DimensionPrioritySide.png, the
        /// same image the constructor sets. An error while reading the settings is caught by the
        /// inner try, so the base image is still assigned.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageCode = "DimensionPrioritySide";
                try
                {
                    var m = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);
                    if (m != null)
                    {
                        switch (m.Item)
                        {
                            case DimensionableItemType.MainElementThickness:
                            case DimensionableItemType.MainElementHeight:
                                imageCode += "HE";
                                break;
                            case DimensionableItemType.Opening:
                                imageCode += "OO";
                                break;
                            case DimensionableItemType.Heel:
                                imageCode += "HH";
                                break;
                            case DimensionableItemType.TopOrBottomDetail:
                                imageCode += "TD";
                                break;
                            case DimensionableItemType.SecondaryElement:
                                imageCode += "SC";
                                break;
                            case DimensionableItemType.SheathingOrPlanking:
                                imageCode += "NC";
                                break;
                            case DimensionableItemType.WSliceLength:
                                imageCode += "WS";
                                break;
                            case DimensionableItemType.MainElementCutDetail:
                                imageCode += "PC";
                                break;
                            case DimensionableItemType.RaftersBrackets:
                                imageCode += "RB";
                                break;
                        }

                    }
                }
                catch { }
                // Sets the outer image; the inner image keeps the value given in the constructor.
                TabOutterImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\"+ imageCode + ".png";
            }
            catch { }
        }
    }
    public class NotePositioningTabProvider : TreeViewTabProviderBase
    {
        public NotePositioningTabProvider()
        {
            TAG = "NotesPositioning";
            DisplayName = "Note Positioning";
            TabOutterImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
        }
        /// <summary>
        /// Underline suffixes are added in the fixed order T, B, L, R, and only when underlines are
        /// enabled; otherwise the four side flags are ignored. C for joined corners is added on its
        /// own. For example, top and right underlines with joined corners give
        /// NotePositioningTRC.png, and all flags off give NotePositioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageCode = "NotePositioning";
                if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
                {
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
                        imageCode += "T";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
                        imageCode += "B";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
                        imageCode += "L";
                    if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
                        imageCode += "R";
                }
                if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
                {
                    imageCode += "C";
                }
                imageCode += ".png";
                // Set as a relative path under Resources; the constructor sets no inner image, so
                // this tab has one only after the first refresh.
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageCode;
            }
            catch { }
        }
    }
    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";
    }
    /// <summary>
    /// The inner image shows which main element views are prioritised.
    /// </summary>
    public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
    {
        public CommonDimensioningInViewTabProvider()
        {
            TAG = "CommonDimensioningInView";
            DisplayName = "Common Dimensioning in View";
            TabOutterImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
        }
        /// <summary>
        /// Suffixes are added in the order Front, Side, Back, so front and back give
        /// CommonDimensioningFB.png, and none give CommonDimensioning.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageCode = "CommonDimensioning";
                if (settings.MainElementPriorities.Front())
                    imageCode += "F";
                if (settings.MainElementPriorities.Side())
                    imageCode += "S";
                if (settings.MainElementPriorities.Back())
                    imageCode += "B";
                imageCode += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageCode;
            }
            catch { }
        }
    }
    public class DimensioningRulesTabProvider: TreeViewTabProviderBase
    {
        public DimensioningRulesTabProvider()
        {
            TAG = "DimensioningRules";
            DisplayName = "Dimensioning Rules";
            TabOutterImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";
        }
        /// <summary>
        /// TL for total length or NS for nominal size; any other rule adds nothing, giving
        /// DimensioningRules.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageCode = "DimensioningRules";
                if (settings.PositioningRule == DimensionPositioningRules.TotalLength) imageCode += "TL";
                if (settings.PositioningRule == DimensionPositioningRules.NominalSize) imageCode += "NS";
                imageCode += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageCode;
            }
            catch { }
        }
    }
    public class NonStandartCutsTabProvider:TreeViewTabProviderBase
    {
        public NonStandartCutsTabProvider()
        {
            TAG = "NonStandartCuts";
            DisplayName = "NonStandardCuts";
            TabOutterImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";
        }
        /// <summary>
        /// The rule suffix comes first, then J if non-standard cuts are joined, so nominal size
        /// with joining gives NonStandartCutsNSJ.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageCode = "NonStandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.TotalLength) imageCode += "TL";
                else
                if (settings.PositioningRule == DimensionPositioningRules.NominalSize) imageCode += "NS";
                if (settings.JoinNonStandartCuts) imageCode += "J";
                imageCode += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageCode;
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
            TabOutterImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";
        }
        /// <summary>
        /// JALL is chosen over J: the plain join flag is read only when the join-all flag is false.
        /// For example, total length with both flags set gives StandartCutsTLJALL.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageCode = "StandartCuts";
                if (settings.PositioningRule == DimensionPositioningRules.TotalLength) imageCode += "TL";
                else
                if (settings.PositioningRule == DimensionPositioningRules.NominalSize) imageCode += "NS";
                if (settings.JoinStandartAndNonStandartCuts) imageCode += "JALL";
                else
                    if (settings.JoinStandartCuts) imageCode += "J";
                imageCode += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageCode;
            }
            catch { }
        }
    }

    public class OpeningsTabProvider:TreeViewTabProviderBase
    {
        public OpeningsTabProvider()
        {
            TAG =       "Openings";
            DisplayName = "Openings";
            TabOutterImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";
        }
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageCode = "Openings";
                if (settings.PositioningRule == DimensionPositioningRules.TotalLength) imageCode += "TL";
                else
                if (settings.PositioningRule == DimensionPositioningRules.NominalSize) imageCode += "NS";
                if (settings.JoinOpeningsInOneLine) imageCode += "J";
                // The test is strictly greater than 4, so a value of exactly 4 appends DC and a
                // value of 5 appends DO. For example, total length, joined openings and 5 give
                // OpeningsTLJDO.png.
                if (settings.CutIsOpeningIfBiggerThen > 4) imageCode += "DO"; else imageCode += "DC";
                imageCode += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageCode;
            }
            catch { }
        }
    }
    public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
    {
        public MeSlitOnEqualityTabProvider()
        {
            TAG =                 "MESlitOnEquality";
            DisplayName = "Split Dimensions on Equality";
            TabOutterImage =  "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";
        }
        /// <summary>
        /// J is appended when split on equality is enabled, giving JointDimensionsJ.png; otherwise
        /// the name is JointDimensions.png.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            try
            {
                var imageCode = "JointDimensions";
                if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
                    imageCode += "J";
                imageCode += ".png";
                TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + imageCode;
            }
            catch { }
        }
    }

    public class SmartDimensioningTabProvider : TreeViewTabProviderBase
    {
        public SmartDimensioningTabProvider()
        {
            TAG =                  "SmartDimensioningTabTemplate";
            // The display name comes from the localization lookup, unlike the fixed names of the
            // other tabs.
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");
            TabOutterImage =  "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
            TabInnerImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
        }
        /// <summary>
        /// Exists so the reflective refresh finds a method, but it changes nothing; both images
        /// keep their constructor values.
        /// </summary>
        public void RefreshTabImages(SmartAssembliesSettingsVM settings)
        {
            
        }

    }
}
