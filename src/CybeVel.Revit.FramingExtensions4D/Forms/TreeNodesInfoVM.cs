/*
 * Builds the display data for the nodes of a framing settings tree and applies it to the real
 * tabs. That data is the captions, tree images, preview keys and visibility flags, held as one
 * TreeNodeInfoVM per node. The static factories layer their changes. Floor and roof start from the
 * parameterless constructor. Log and nailer start from the wall-host constructor. Siding starts
 * from the log result, and vertical siding and batten start from the siding result, each layer
 * overwriting what the one below set. The host-and-material constructor copies a floor or roof
 * factory result into itself through SetTo. SetTo on a tab collection then pushes names, images
 * and visibility onto tabs matched by TAG, GetPreviewImage maps a tag and stud type to a preview
 * key, and SetTabNames renames rule-parameter view models from their stud types.
 */
namespace CybeVel.Revit.FramingExtensions4D.Forms
{
    using CybeVel.Revit.FramingExtensions4D.Classes.DataClasses;
    using CybeVel.Revit.FramingExtensions4D.Classes.Utils;
    using CybeVel.Wpf.Extensions.ObservableCollections;

    using Autodesk.Revit.DB.Structure;

    using GongSolutions.Wpf.DragDrop;

    using System;
    using System.Linq;
    using System.Windows;

    using DefaultConfig = CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

    using static CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

    /// <summary>
    /// Each construction creates fresh node objects, because field initializers run once per
    /// instance. That means one factory result can be edited without touching nodes built for
    /// another call. Visibility answers read GLOBAL_STATE and GLOBAL_SETTINGS when a factory runs,
    /// so results built at different times can differ.
    /// </summary>
    public class TreeNodesInfoVM
    {
        #region Fields

        /// <summary>
        /// Host type. GetPreviewImage reads it only when Ct is Wood, to choose the Floor prefix.
        /// The host-and-material constructor and the factories overwrite the FloorFrame starting
        /// value.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// Configuration type. It selects the preview prefix in GetPreviewImage and is passed to
        /// GetTabName by SetTabNames. The host-and-material constructor assigns it only through
        /// SetTo for non-wall hosts, so a WallFrame instance keeps the enum's default until a
        /// factory sets it.
        /// </summary>
        private DefaultConfig.Config.ConfigurationType ct;

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
            "CommonSettings",
            "WallFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM(
            "Wall Framing",
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png",
            "WallFraming",
            "OpeningFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png",
            "WindowFraming",
            "OpeningFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png",
            "DoorFraming",
            "DoorFraming");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png",
            "OpeningFraming",
            "OpeningFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionLConnection", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png",
            "LConnection",
            "OpeningFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionTConnection", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png",
            "TConnection",
            "OpeningFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png",
            "FConnection",
            "OpeningFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png",
            "VConnection",
            "OpeningFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _ridge = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png",
            "Ridge",
            "OpeningFrame");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _nogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
            "Nogging",
            "Nogging");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png",
            "Nogging",
            "Bridging");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png",
            "Nogging",
            "SecondaryNoggingNotAlternating");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png",
            "Nogging",
            "HorizontalServiceHoles");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png",
            "Nogging",
            "AddHorElement");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
            "Nogging",
            "AddVerHoles");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png",
            "Nogging",
            "AddDetailsonHorizontal");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png",
            "Nogging",
            "AddDetailsonHorizontal");

        /// <summary>
        /// Dames of tree nodes in default localization.
        /// </summary>
        private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png",
            "Nogging",
            "AddVerElement");

        /// <summary>
        /// Bracing node, pushed by SetTo(collection) to the tab tagged Brace. Every factory
        /// replaces its image. Log and nailer results hide it, while siding, vertical siding and
        /// batten results show it according to IsBraceVisible.
        /// </summary>
        private TreeNodeInfoVM _brace = new TreeNodeInfoVM(
            FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png",
            "Brace",
            "Bracing");
        #endregion
        /// <summary>
        /// This and the node properties below are plain field accessors that raise no change
        /// notification. In this class, node data reaches the real tabs only when SetTo(collection)
        /// copies it there.
        /// </summary>
        public FrameHostType Ft
        {
            get
            {
                return _ft;
            }
            set
            {
                _ft = value;
            }
        }

        /// <summary>
        /// GetPreviewImage switches on this value. VerticalSiding, WoodLog, Siding, Batting and
        /// non-wall Wood each give a prefix, and any other value gives an empty prefix.
        /// </summary>
        public DefaultConfig.Config.ConfigurationType Ct
        {
            get
            {
                return ct;
            }
            set
            {
                ct = value;
            }
        }

        /// <summary>
        /// Pushed to the tab tagged CommonSettings. Floor and roof give it the whole keys
        /// FloorWallFrame and RoofWallFrame rather than running it through their prefix pass. The
        /// log and siding-based factories also assign whole keys.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get
            {
                return _commonSettings;
            }
            set
            {
                _commonSettings = value;
            }
        }

        /// <summary>
        /// The parameterless constructor rebuilds its caption from GLOBAL_STATE on every
        /// construction, so the literal caption in the field initializer never survives
        /// construction.
        /// </summary>
        public TreeNodeInfoVM WallFraming
        {
            get
            {
                return _wallFraming;
            }
            set
            {
                _wallFraming = value;
            }
        }

        /// <summary>
        /// For window and opening tags, GetPreviewImage returns this node's own preview key,
        /// without a prefix, when the stud type has no dedicated image.
        /// </summary>
        public TreeNodeInfoVM WindowFraming
        {
            get
            {
                return _windowFraming;
            }
            set
            {
                _windowFraming = value;
            }
        }

        /// <summary>
        /// Hidden by the floor and roof factories and by the siding factory for non-wall hosts. Its
        /// preview key is the fallback GetPreviewImage returns for door stud types it does not map.
        /// </summary>
        public TreeNodeInfoVM DoorFraming
        {
            get
            {
                return _doorFraming;
            }
            set
            {
                _doorFraming = value;
            }
        }

        /// <summary>
        /// GetPreviewImage returns this node's preview key when its tag switch throws.
        /// </summary>
        public TreeNodeInfoVM OpeningFraming
        {
            get
            {
                return _openingFraming;
            }
            set
            {
                _openingFraming = value;
            }
        }

        /// <summary>
        /// The parameterless constructor re-reads its caption. It is shown in log, wall siding and
        /// wall batten results, and hidden in floor, roof and the non-wall siding and batten
        /// results.
        /// </summary>
        public TreeNodeInfoVM LConnection
        {
            get
            {
                return _lConnection;
            }
            set
            {
                _lConnection = value;
            }
        }

        /// <summary>
        /// The nailer factory first hides it and then shows it again, so the later assignment
        /// leaves it visible there. Floor, roof and the non-wall siding and batten results hide it.
        /// </summary>
        public TreeNodeInfoVM TConnection
        {
            get
            {
                return _tConnection;
            }
            set
            {
                _tConnection = value;
            }
        }

        /// <summary>
        /// Set visible explicitly by the log factory, by both host branches of the siding factory
        /// and by the non-wall batten branch.
        /// </summary>
        public TreeNodeInfoVM FConnection
        {
            get
            {
                return _fConnection;
            }
            set
            {
                _fConnection = value;
            }
        }

        /// <summary>
        /// Shown by the log factory and hidden by floor, roof and non-wall siding. Batten previews
        /// set it to BattenOpeningFrame for both hosts.
        /// </summary>
        public TreeNodeInfoVM VConnection
        {
            get
            {
                return _vConnection;
            }
            set
            {
                _vConnection = value;
            }
        }

        /// <summary>
        /// Floor and roof show it with the floor ridge caption, and the log factory hides it. For
        /// siding-based results, its visibility is the answer IsRidgeVisible gives.
        /// </summary>
        public TreeNodeInfoVM Ridge
        {
            get
            {
                return _ridge;
            }
            set
            {
                _ridge = value;
            }
        }

        /// <summary>
        /// SetTo(collection) pushes this node to tabs tagged Nogging and tabs tagged Bridging. The
        /// host-and-material constructor rewrites its image for steel and for non-wall hosts, and
        /// the siding and batten factories rename it for their layouts.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get
            {
                return _nogging;
            }
            set
            {
                _nogging = value;
            }
        }

        /// <summary>
        /// SetTo(collection) pushes this node to tabs tagged Nogging2 and Bridging2. Its image ends
        /// as the generic Tree\Noging.png in log, wall siding, vertical siding and wall batten
        /// results.
        /// </summary>
        public TreeNodeInfoVM Nogging2
        {
            get
            {
                return _nogging2;
            }
            set
            {
                _nogging2 = value;
            }
        }

        /// <summary>
        /// Its caption becomes the vertical siding caption in siding results and the longitudinal
        /// flooring caption for non-wall siding. Batten results reset it to the vertical nogging
        /// caption for both hosts.
        /// </summary>
        public TreeNodeInfoVM VerticalNogging
        {
            get
            {
                return _verticalNogging;
            }
            set
            {
                _verticalNogging = value;
            }
        }

        /// <summary>
        /// Hidden by the log and nailer factories and shown by the shared tail of GetSidingInfo.
        /// Non-wall siding takes its image from the &lt;prefix&gt;Frame folder.
        /// </summary>
        public TreeNodeInfoVM CutOpenings
        {
            get
            {
                return _cutOpenings;
            }
            set
            {
                _cutOpenings = value;
            }
        }

        /// <summary>
        /// Shown by log, nailer and every siding-based result. Its tab tag, HorAdditionalElements,
        /// is one that SetTabNames skips when renaming.
        /// </summary>
        public TreeNodeInfoVM HorAdditionalElements
        {
            get
            {
                return _horAdditionalElements;
            }
            set
            {
                _horAdditionalElements = value;
            }
        }

        /// <summary>
        /// Pushed to the tab tagged VerHoleElements, not VertHolesElements. SetTabNames also skips
        /// that tag.
        /// </summary>
        public TreeNodeInfoVM VertHolesElements
        {
            get
            {
                return _vertHolesElements;
            }
            set
            {
                _vertHolesElements = value;
            }
        }

        /// <summary>
        /// Floor and roof switch its image to the details-on-horizontal picture. Every factory from
        /// log onward hides it.
        /// </summary>
        public TreeNodeInfoVM DetailsOnStud
        {
            get
            {
                return _detailsOnStud;
            }
            set
            {
                _detailsOnStud = value;
            }
        }

        /// <summary>
        /// Hidden in log, nailer and all siding-based results. SetTabNames skips its tab tag.
        /// </summary>
        public TreeNodeInfoVM DetailsOnHorElements
        {
            get
            {
                return _detailsOnHorElements;
            }
            set
            {
                _detailsOnHorElements = value;
            }
        }

        /// <summary>
        /// Shown in log, nailer and siding-based results. Floor and roof read its caption from the
        /// same key its field initializer uses.
        /// </summary>
        public TreeNodeInfoVM VerAdditionalElements
        {
            get
            {
                return _verAdditionalElements;
            }
            set
            {
                _verAdditionalElements = value;
            }
        }

        /// <summary>
        /// Plain accessor over the bracing node described at its field.
        /// </summary>
        public TreeNodeInfoVM Brace
        {
            get
            {
                return _brace;
            }
            set
            {
                _brace = value;
            }
        }

        /// <summary>
        /// Update tree nodes information by current host type.
        /// </summary>
        /// <param name="ft">Current host type.</param>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // Assigned before the switch, but for non-wall hosts SetTo then overwrites it with the
            // factory's own value. Any host other than WallFrame and RoofFrame therefore ends as
            // FloorFrame.
            Ft = ft;
            // WallFrame keeps the field defaults and RoofFrame takes the roof factory result.
            // Every other host value, not just FloorFrame, takes the floor factory result.
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;
                case FrameHostType.RoofFrame:
                    // GetRoofInfo builds a separate instance with the parameterless constructor,
                    // so there is no recursion back into this constructor. SetTo then replaces Ct,
                    // Ft and every node property here with that instance's values.
                    TreeNodesInfoVM.GetRoofInfo().SetTo(this);
                    break;
                default:
                    // Same copy as the roof case, using the FloorFrame folder images, the Floor
                    // preview prefix and the floor visibility flags.
                    TreeNodesInfoVM.GetFloorInfo().SetTo(this);
                    break;
            }

            // Runs after the host copy, so it edits the nodes this instance now holds. The
            // Bridging preview key replaces any Floor or Roof prefix the factory added.
            if (mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";
                _nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
                _nogging2.PreviewResourceImage = "Bridging";
            }

            // Non-wall hosts then get their own nogging images, overriding the steel Bridging
            // image while the Bridging preview key stays. Example: RoofFrame with Steel ends with
            // the Nogging image Tree\RoofFrame\Noging.png and the preview key Bridging.
            if (ft != FrameHostType.WallFrame)
            {
                // The enum name is used as the folder name, so FloorFrame maps to
                // Tree\FloorFrame\Noging.png and Tree\FloorFrame\ContinuousNoging.png.
                var ftName = ft.ToString();
                _nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftName + "\\Noging.png";
                _nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + ftName + "\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Every construction path runs this body after the field initializers: the
        /// host-and-material constructor through its chained call, and the factories through their
        /// object initializers or that constructor.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // Joins the host string from GLOBAL_STATE, a space and the localized framing word. For
            // roof state, the roof caption below replaces it.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            // GLOBAL_STATE is read at construction, so a floor, log or nailer instance built while
            // the roof state is active still gets the roof WallFraming caption.
            if (GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }
            // Reassigns the four connection captions after the field initializers. FConnection
            // ends with the text for the key globalCaptionFConnection rather than the key its
            // field used.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Update tree nodes information for floor framing.
        /// </summary>
        /// <returns> Tree nodes info for floor framing.</returns>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            // No host switch runs because this uses the parameterless constructor. The object
            // initializer assigns Ft and Ct after the constructor body.
            TreeNodesInfoVM info = new TreeNodesInfoVM
            {
                Ft = FrameHostType.FloorFrame,
                Ct = ConfigurationType.Wood
            };


            // Update pictures
            info.CommonSettings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
            // Every image below points into the FloorFrame folder. DetailsOnStud reuses the
            // details-on-horizontal image, and VerticalNogging reuses the continuous nogging
            // image.
            info.WallFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
            info.WindowFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
            info.DoorFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
            info.OpeningFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
            info.LConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
            info.TConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
            info.FConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
            info.VConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
            info.Ridge.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
            info.Nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
            info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
            info.Brace.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
            info.HorAdditionalElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
            info.VerAdditionalElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
            info.CutOpenings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
            info.DetailsOnHorElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            info.DetailsOnStud.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
            info.VertHolesElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
            // Assigned as a whole key, outside the prefix pass below, so CommonSettings ends as
            // exactly FloorWallFrame.
            info.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // Floor captions for the additional-element, detail and service-hole nodes.
            info.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            info.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            info.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            info.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            info.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Window framing and ridge are shown; door framing and the L, T and V connections are
            // hidden. Every node not listed keeps the flag it had.
            info.WindowFraming.IsVisible = true;
            info.DoorFraming.IsVisible = false;
            info.Ridge.IsVisible = true;
            info.LConnection.IsVisible = false;
            info.TConnection.IsVisible = false;
            info.VConnection.IsVisible = false;
            info.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");


            // Each listed node's current preview key gains the prefix, so a key K becomes FloorK.
            // Running these lines twice on one instance would give FloorFloorK.
            var prefix = "Floor";
            info.WallFraming.PreviewResourceImage = prefix + info.WallFraming.PreviewResourceImage;
            info.WindowFraming.PreviewResourceImage = prefix + info.WindowFraming.PreviewResourceImage;
            info.DoorFraming.PreviewResourceImage = prefix + info.DoorFraming.PreviewResourceImage;
            info.OpeningFraming.PreviewResourceImage = prefix + info.OpeningFraming.PreviewResourceImage;
            info.LConnection.PreviewResourceImage = prefix + info.LConnection.PreviewResourceImage;
            info.TConnection.PreviewResourceImage = prefix + info.TConnection.PreviewResourceImage;
            info.FConnection.PreviewResourceImage = prefix + info.FConnection.PreviewResourceImage;
            info.VConnection.PreviewResourceImage = prefix + info.VConnection.PreviewResourceImage;
            info.Ridge.PreviewResourceImage = prefix + info.Ridge.PreviewResourceImage;
            info.Nogging.PreviewResourceImage = prefix + info.Nogging.PreviewResourceImage;
            info.Nogging2.PreviewResourceImage = prefix + info.Nogging2.PreviewResourceImage;
            info.VerticalNogging.PreviewResourceImage = prefix + info.VerticalNogging.PreviewResourceImage;
            info.Brace.PreviewResourceImage = info.Brace.PreviewResourceImage;
            return info;
        }

        /// <summary>
        /// Update tree nodes information for roof framing.
        /// </summary>
        /// <returns> Tree nodes info for roof framing.</returns>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            // Mirrors GetFloorInfo with the RoofFrame folder and the Roof prefix. The captions and
            // visibility flags match the floor ones, including the floor caption keys.
            TreeNodesInfoVM info = new TreeNodesInfoVM
            {
                Ft = FrameHostType.RoofFrame,
                Ct = ConfigurationType.Wood
            };


            // Update pictures
            info.CommonSettings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
            // Images follow the same node-to-file pattern as the floor factory, under the
            // RoofFrame folder.
            info.WallFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
            info.WindowFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
            info.DoorFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
            info.OpeningFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
            info.LConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
            info.TConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
            info.FConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
            info.VConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
            info.Ridge.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
            info.Nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
            info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
            info.Brace.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
            info.HorAdditionalElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
            info.VerAdditionalElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
            info.CutOpenings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
            info.DetailsOnHorElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            info.DetailsOnStud.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
            info.VertHolesElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
            // Assigned as a whole key, outside the prefix pass, so CommonSettings ends as exactly
            // RoofWallFrame.
            info.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            info.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            info.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            info.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            info.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            info.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Same visibility choices as the floor factory: window framing and ridge shown, door
            // framing and the L, T and V connections hidden.
            info.WindowFraming.IsVisible = true;
            info.DoorFraming.IsVisible = false;
            info.Ridge.IsVisible = true;
            info.LConnection.IsVisible = false;
            info.TConnection.IsVisible = false;
            info.VConnection.IsVisible = false;
            info.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");


            // Each listed node's current preview key K becomes RoofK.
            var prefix = "Roof";
            info.WallFraming.PreviewResourceImage = prefix + info.WallFraming.PreviewResourceImage;
            info.WindowFraming.PreviewResourceImage = prefix + info.WindowFraming.PreviewResourceImage;
            info.DoorFraming.PreviewResourceImage = prefix + info.DoorFraming.PreviewResourceImage;
            info.OpeningFraming.PreviewResourceImage = prefix + info.OpeningFraming.PreviewResourceImage;
            info.LConnection.PreviewResourceImage = prefix + info.LConnection.PreviewResourceImage;
            info.TConnection.PreviewResourceImage = prefix + info.TConnection.PreviewResourceImage;
            info.FConnection.PreviewResourceImage = prefix + info.FConnection.PreviewResourceImage;
            info.VConnection.PreviewResourceImage = prefix + info.VConnection.PreviewResourceImage;
            info.Ridge.PreviewResourceImage = prefix + info.Ridge.PreviewResourceImage;
            info.Nogging.PreviewResourceImage = prefix + info.Nogging.PreviewResourceImage;
            info.Nogging2.PreviewResourceImage = prefix + info.Nogging2.PreviewResourceImage;
            info.VerticalNogging.PreviewResourceImage = prefix + info.VerticalNogging.PreviewResourceImage;
            info.Brace.PreviewResourceImage = info.Brace.PreviewResourceImage;
            return info;
        }

        #region Update CONFIGURATION TYPES info
        /// <summary>
        /// Update tree nodes information for log framing.
        /// </summary>
        /// <returns> Tree nodes info for log framing.</returns>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Starts from the wall-host constructor with the default Wood material. No factory
            // copy, steel change or folder rewrite applies, so every node begins from its field
            // values plus the parameterless-constructor captions.
            TreeNodesInfoVM info = new TreeNodesInfoVM(FrameHostType.WallFrame);
            // The siding, vertical siding and batten factories later replace this value with their
            // own.
            info.Ct = ConfigurationType.WoodLog;

            // Update pictures
            info.CommonSettings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
            // Log preview keys are assigned as whole keys rather than prefixed.
            info.CommonSettings.PreviewResourceImage = "LogWallFrame";
            info.WallFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
            info.WindowFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
            info.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            info.DoorFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
            info.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            info.OpeningFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
            info.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            info.LConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
            info.TConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
            info.FConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
            info.VConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
            info.Ridge.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
            info.Nogging.PreviewResourceImage = "LogOpeningFrame";
            info.Nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
            info.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";

            // A literal caption rather than a localization key. GetSidingInfo and GetBattenInfo
            // replace it.
            info.Nogging.DisplayName = "Wood Log";

            // vis
            info.Brace.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
            // Brace and ridge are hidden; all four connections and both additional-element nodes
            // are shown; cut openings, vertical holes and both detail nodes are hidden.
            info.Brace.IsVisible = false;
            info.Ridge.IsVisible = false;
            info.LConnection.IsVisible = true;
            info.TConnection.IsVisible = true;
            info.VConnection.IsVisible = true;
            info.FConnection.IsVisible = true;
            info.CutOpenings.IsVisible = false;
            info.HorAdditionalElements.IsVisible = true;
            info.DetailsOnStud.IsVisible = false;
            info.VerAdditionalElements.IsVisible = true;
            info.VertHolesElements.IsVisible = false;
            info.DetailsOnHorElements.IsVisible = false;
            // Replaces the LogOpeningFrame key assigned above, so door framing previews the
            // bottom-plate-cut image.
            info.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            info.LConnection.PreviewResourceImage = "LogOpeningFrame";
            info.TConnection.PreviewResourceImage = "LogOpeningFrame";
            info.FConnection.PreviewResourceImage = "LogOpeningFrame";
            info.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Overrides the Log\Noging.png set earlier, leaving Nogging2 on the generic nogging
            // image.
            info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            return info;
        }

        /// <summary>
        /// Builds nailer tree data for a configuration type chosen by the caller. It starts from
        /// the wall-host defaults, as GetLogInfo does, but not from its result, and takes its
        /// images from the Nail folder.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
        {
            TreeNodesInfoVM info = new TreeNodesInfoVM(FrameHostType.WallFrame);
            info.Ct = cf;

            // Update pictures
            info.CommonSettings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
            // Only CommonSettings gets a nailer preview key. The other nodes keep the preview keys
            // from their field initializers.
            info.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            info.WallFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
            info.WindowFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
            info.DoorFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
            info.OpeningFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
            info.LConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
            info.TConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
            info.FConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
            info.VConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
            info.Ridge.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
            info.Nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
            info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
            info.Brace.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";

            // vis
            info.Brace.IsVisible = false;
            // Shown unless the concrete tool is active while OPEN_ALL_TREE is off; see
            // IsConcreteVisible.
            info.Nogging.IsVisible = TreeNodesInfoVM.IsHorizontalNoggingVisible(info.Ct);
            info.Nogging2.IsVisible = true;
            info.TConnection.IsVisible = false;
            info.DetailsOnStud.IsVisible = false;
            info.CutOpenings.IsVisible = false;
            info.HorAdditionalElements.IsVisible = true;
            info.VerAdditionalElements.IsVisible = true;
            info.VertHolesElements.IsVisible = false;
            info.DetailsOnHorElements.IsVisible = false;
            // Overrides the hidden flag set above, so the T connection ends visible.
            info.TConnection.IsVisible = true;
            return info;
        }

        /// <summary>
        /// Get Vertical siding framing tree nodes info.
        /// </summary>
        /// <param name="ft">Current host type.</param>
        /// <returns>Vertical framing tree node info data.</returns>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // Runs the full siding factory, itself built on the log factory, so host-dependent
            // siding images and visibility are already applied. The lines below only override
            // them.
            TreeNodesInfoVM info = GetSidingInfo(ft);
            // Replaces the Siding value GetSidingInfo assigned. GetPreviewImage then uses the
            // VerticalSiding prefix.
            info.Ct = ConfigurationType.VerticalSiding;
            info.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            info.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            info.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            info.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            info.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            info.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
            // The generic nogging image applies to both hosts, replacing the flooring image
            // GetSidingInfo uses for floor and roof.
            info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
            info.Nogging.PreviewResourceImage = "LogOpeningFrame";
            info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
            // The second of the two assignments wins, so VerticalNogging ends on
            // VerticalNoging.png.
            info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            // CommonSettings takes that same image, replacing the log or flooring common-settings
            // image from GetSidingInfo.
            info.CommonSettings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
            return info;
        }

        /// <summary>
        /// Get siding framing tree node info.
        /// </summary>
        /// <param name="ft">Current host type.</param>
        /// <returns>Wall framing tree node info data.</returns>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Starts from the log result, so log captions, images and visibility apply unless
            // overridden below.
            TreeNodesInfoVM info = GetLogInfo(ft);
            // Assigned before the visibility helpers below are given info.Ct.
            info.Ct = ConfigurationType.Siding;
            info.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            info.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Horizontal Siding");
            info.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // Any host other than WallFrame takes the flooring branch. The prefix is Roof only for
            // RoofFrame, so every other non-wall host uses the Floor folders.
            if (ft != FrameHostType.WallFrame)
            {
                var prefix = "Floor";

                if (ft == FrameHostType.RoofFrame)
                {
                    prefix = "Roof";
                }

                // Images come from the <prefix>_Flooring folder; for example, RoofFrame gives
                // Tree\Roof_Flooring\Common_Settings.png. Both nogging nodes reuse that
                // common-settings image.
                info.CommonSettings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                // Assigned again with the same value at the end of this block.
                info.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                info.WallFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Wall_Framing.png";
                info.WindowFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Window_Framing.png";
                info.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                info.DoorFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Door_Framing.png";
                info.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                info.OpeningFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Opening_Framing.png";
                info.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                info.LConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\L_Connections.png";
                info.TConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\T_Connections.png";
                info.FConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Free_End_Connection.png";
                info.VConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\V_Connections.png";
                info.Ridge.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Ridge.png";
                info.Nogging.PreviewResourceImage = "LogOpeningFrame";
                info.Nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                info.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Common_Settings.png";
                info.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\FLFlooring.png";
                // A literal caption, while the other flooring captions below come from
                // localization keys.
                info.Nogging2.DisplayName = "Flooring";
                info.Brace.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Flooring\\Bracing.png";
                info.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                info.WallFraming.IsVisible = true;
                info.WindowFraming.IsVisible = true;
                info.DoorFraming.IsVisible = false;
                info.LConnection.IsVisible = false;
                info.FConnection.IsVisible = true;
                // Ridge visibility is computed here, in the wall branch and again after the
                // branch. The last call decides, and each one returns IsConcreteVisible's answer.
                info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(info.Ct);
                info.VConnection.IsVisible = false;
                info.TConnection.IsVisible = false;
                info.Nogging2.IsVisible = true;
                info.Brace.IsVisible = false;
                info.VerticalNogging.IsVisible = true;
                // Horizontal nogging visibility changes only in this branch; the wall branch keeps
                // the flag from the log result.
                info.Nogging.IsVisible = TreeNodesInfoVM.IsHorizontalNoggingVisible(info.Ct);
                info.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                info.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // Additional-element and cut-opening images come from the <prefix>Frame folder,
                // not <prefix>_Flooring; for a floor host that is Tree\FloorFrame\AddVer.png.
                info.VerAdditionalElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddVer.png";
                info.HorAdditionalElements.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\AddHor.png";
                info.CutOpenings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\CutOpenings.png";

            }
            else
            {
                // The wall branch sets the VerticalNogging image twice, and it ends on
                // VerticalSiding\VerticalNoging.png. Connection previews move to the log opening
                // key, and the L, F and T connections are shown.
                info.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
                info.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
                info.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                info.LConnection.PreviewResourceImage = "LogOpeningFrame";
                info.TConnection.PreviewResourceImage = "LogOpeningFrame";
                info.FConnection.PreviewResourceImage = "LogOpeningFrame";
                info.VConnection.PreviewResourceImage = "LogOpeningFrame";
       
                info.LConnection.IsVisible = true;
                info.FConnection.IsVisible = true;
                info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(info.Ct);
                info.TConnection.IsVisible = true;
            }

            // This tail runs for both hosts. It shows cut openings and both additional-element
            // nodes, hides the detail and vertical-hole nodes, and sets ridge and brace by the
            // concrete check.
            info.CutOpenings.IsVisible = true;
            info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(info.Ct);
            info.HorAdditionalElements.IsVisible = true;
            info.VerAdditionalElements.IsVisible = true;
            info.Brace.IsVisible = TreeNodesInfoVM.IsBraceVisible(info.Ct);
            info.DetailsOnStud.IsVisible = false;
            info.VertHolesElements.IsVisible = false;
            info.DetailsOnHorElements.IsVisible = false;
            return info;
        }

        /// <summary>
        /// Returns IsConcreteVisible's answer, as do IsBraceVisible and IsHorizontalNoggingVisible
        /// below.
        /// </summary>
        private static bool IsRidgeVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return TreeNodesInfoVM.IsConcreteVisible();
        }

        private static bool IsBraceVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return TreeNodesInfoVM.IsConcreteVisible();
        }

        private static bool IsHorizontalNoggingVisible(DefaultConfig.Config.ConfigurationType ct)
        {
            return TreeNodesInfoVM.IsConcreteVisible();
        }

        /// <summary>
        /// True when the concrete tool is not active or OPEN_ALL_TREE is set; false only for the
        /// concrete tool with OPEN_ALL_TREE off. Global state is read on each call, so results
        /// built earlier are not updated when it changes.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }

        /// <summary>
        /// Get batten framing tree node info.
        /// </summary>
        /// <param name="ft">Current host type.</param>
        /// <returns>Wall framing tree node info data.</returns>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Builds on the siding result, so the log and siding overrides, including the siding
            // visibility tail, already hold.
            TreeNodesInfoVM info = GetSidingInfo(ft);
            // Assigned before IsRidgeVisible receives info.Ct in either branch. GetPreviewImage
            // then gives these nodes the Horizontal Nailer prefix.
            info.Ct = ConfigurationType.Batting;
            info.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            // Both host branches below replace this caption: a literal Horizontal Nailer for
            // non-wall hosts and a localized caption for walls.
            info.Nogging.DisplayName = "Horizontal Siding";
            // Opening, nogging and connection previews all move to BattenOpeningFrame. The
            // non-wall branch then moves the L, T and F connections to BattenFreeEnd.
            info.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            info.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            info.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            info.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            info.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            info.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            info.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            info.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            info.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            info.VConnection.PreviewResourceImage = "BattenOpeningFrame";
            if (ft != FrameHostType.WallFrame)
            {
                // Update pictures
                var prefix = "Floor";

                if (ft == FrameHostType.RoofFrame)
                {
                    prefix = "Roof";
                }

                // Non-wall images come from the <prefix>_Batten folder, such as
                // Tree\Floor_Batten\Ridge.png. VerticalNogging instead uses the continuous nogging
                // image from the <prefix>Frame folder.
                info.CommonSettings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Common_Settings.png";
                info.WallFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Wall_Framing.png";
                info.WindowFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Window_Framing.png";
                info.DoorFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Door_Framing.png";
                info.OpeningFraming.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Opening_Framing.png";
                info.LConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\L_Connections.png";
                info.TConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\T_Connections.png";
                info.FConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Free_End_Connection.png";
                info.VConnection.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\V_Connections.png";
                info.Ridge.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Ridge.png";
                info.Nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Noging.png";
                info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Noging.png";
                info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "Frame\\ContinuousNoging.png";
                info.Brace.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + prefix + "_Batten\\Bracing.png";

                info.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                info.Nogging.DisplayName = "Horizontal Nailer";
                info.LConnection.PreviewResourceImage = "BattenFreeEnd";
                info.TConnection.PreviewResourceImage = "BattenFreeEnd";
                info.FConnection.PreviewResourceImage = "BattenFreeEnd";

                // vis
                info.WallFraming.IsVisible = true;
                // For non-wall batten, the L and T connections and Nogging2 are hidden, and the F
                // connection and vertical nogging are shown.
                info.LConnection.IsVisible = false;
                info.FConnection.IsVisible = true;
                info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(info.Ct);
                info.TConnection.IsVisible = false;
                info.Nogging2.IsVisible = false;
                info.VerticalNogging.IsVisible = true;
            }
            else
            {

                // The wall branch uses HorizontalNailer images. Nogging.ResourceImage is assigned
                // twice and keeps HorizontalNailer\Noging.png, which CommonSettings also uses.
                info.VerticalNogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
                info.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                info.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                info.Nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                info.Nogging.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                info.CommonSettings.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
                info.Nogging2.ResourceImage = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
                info.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
                info.LConnection.IsVisible = true;
                info.FConnection.IsVisible = true;
                info.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(info.Ct);
            }

            // Runs for both hosts, replacing the vertical siding or longitudinal flooring caption
            // set by GetSidingInfo.
            info.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            return info;
        }
        #endregion

        /// <summary>
        /// Setter method.
        /// </summary>
        /// <param name="TreeInfo">Tree nodes information data.</param>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            // A null target is ignored. Otherwise the target's Ct, Ft and every node property are
            // replaced, so the captions its own parameterless constructor produced are overwritten
            // too.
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
        /// Update names and pictures of the tree info object.
        /// </summary>
        /// <param name="TreeTabs">Tab object.</param> 
        internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            // Each lookup has its own try, so a failure on one tag does not stop the others. If
            // the collection is null, every lookup throws and is swallowed, leaving the tabs
            // unchanged; a null element met before a match skips that tag. Only the first tab with
            // a given TAG is updated, and a tag with no tab gives null, which the private overload
            // ignores.
            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), this.CommonSettings);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), this.WallFraming);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), this.WindowFraming);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), this.DoorFraming);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), this.OpeningFraming);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), this.LConnection);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), this.TConnection);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), this.FConnection);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), this.VConnection);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), this.Ridge);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), this.Nogging);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), this.Nogging2);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), this.VerticalNogging);
            }
            catch
            {
            }

            try
            {
                // Bridging tabs reuse the Nogging node data and Bridging2 tabs reuse Nogging2, so
                // a tree holding both tag sets shows the same name and image on each pair.
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), this.Nogging);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), this.Nogging2);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), this.CutOpenings);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), this.Brace);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), this.HorAdditionalElements);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), this.VerAdditionalElements);
            }
            catch
            {
            }

            try
            {
                // The tab tag is VerHoleElements while the node is VertHolesElements.
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), this.VertHolesElements);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), this.DetailsOnHorElements);
            }
            catch
            {
            }

            try
            {
                this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), this.DetailsOnStud);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Copies the node caption to Name and the image path to ImageResourceName. A null tab is
        /// skipped.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;

                    // When OPEN_ALL_TREE is on, visibility is not copied, so each tab keeps the
                    // visibility it already had.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Function that return image for preview. 
        /// </summary>
        /// <param name="tag">Viewmodel TAG value.</param>
        /// <param name="studType">Value Type.</param>
        /// <returns></returns>
        public string GetPreviewImage(string tag, StudType studType)
        {
            // The prefix is chosen from Ct first. Configuration types not listed, and Wood on a
            // wall host, leave it empty.
            var prefix = "";

            switch (this.Ct)
            {
                case DefaultConfig.Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case DefaultConfig.Config.ConfigurationType.WoodLog:
                case DefaultConfig.Config.ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case DefaultConfig.Config.ConfigurationType.Batting:
                    // This prefix contains a space, so a batten header request yields Horizontal
                    // NailerWindowFraming_Header.
                    prefix = "Horizontal Nailer";
                    break;
                case DefaultConfig.Config.ConfigurationType.Wood:
                    // Any non-wall host, roof included, gets the Floor prefix here.
                    if (this.Ft != FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }

                    break;
            }

            try
            {
                switch (tag)
                {
                    // Window and opening tags share the WindowFraming keys. For example, Ct Siding
                    // with KingStud returns LogWindowFraming_King_Studs.
                    case "OpeningFraming":
                    case "WindowFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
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
                        }

                        return this.WindowFraming.PreviewResourceImage;

                    case "DoorFraming":
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                            case StudType.TopSupportHeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";
                            case StudType.SillStud:
                                // Door sill requests reuse the window sill key.
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                        }

                        return this.DoorFraming.PreviewResourceImage;
                    // Any other tag, null included, lands here. The bottom-plate choice below then
                    // inspects the tag again.
                    default:
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }

                            case StudType.NoggingStud:
                                // The tag itself forms the key. For example, Ct Wood on a floor
                                // host with tag Nogging returns FloorNogging.
                                return prefix + tag;
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            default:
                                // Stud types not listed fall back to the prefixed OpeningFrame
                                // key.
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch
            {
            }

            // Reached only when the switch throws, since every branch above returns.
            return this.OpeningFraming.PreviewResourceImage;
        }

        /// <summary>
        /// Update tab names from xml rule params.
        /// </summary>
        /// <param name="treeTabs">NameIRuleParameterProviderExtended objects collection.</param>
        /// <param name="mt">Structural Material type.</param>
        public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            // Failures are swallowed at three levels: the whole call, each tab, and each
            // double-tab provider's inner walk. One bad entry therefore abandons only the rest of
            // its own tab or provider.
            try
            {
                if (treeTabs != null)
                {
                    foreach (var item in treeTabs)
                    {
                        try
                        {
                            // Null tabs, tabs without providers, and the detail, hole and
                            // additional-element tabs keep their names.
                            if (item?.RuleParamProvider != null &&
                                item.TAG != "DetailsOnHorElements" &&
                                item.TAG != "VerHoleElements" &&
                                item.TAG != "DetailsOnStud" &&
                                item.TAG != "AdditionalDetails" &&
                                item.TAG != "HorAdditionalElements")
                            {
                                // A null view model here throws on its TAG, and the per-tab catch
                                // ends the walk of this tab.
                                foreach (var viewModel in item.RuleParamProvider)
                                {
                                    // Custom display-name, custom header-sill and joined-trimmer
                                    // entries keep their names.
                                    if (viewModel.TAG != "CustomDisplayName" &&
                                        viewModel.TAG != "CustomHeaderSill" &&
                                        viewModel.TAG != "JoinedOpeningBottomTrimmer" &&
                                        viewModel.TAG != "JoinedTrimmerCustomType")
                                    {
                                        // Returns the stud-type name for this configuration, tag
                                        // and material, or GroupName when the lookup gives
                                        // nothing.
                                        var tabName = this.GetTabName(
                                                this.Ct,
                                                viewModel.TAG,
                                                viewModel.GroupName,
                                                viewModel.StudsType,
                                                mt);

                                        // Nogging view models append the suffix from
                                        // GetRomanNumberFromIndexSkipFirst, and nogging blocks
                                        // append GetIndexString. Every other view model takes the
                                        // base name as is.
                                        if (viewModel is DefaultConfig.ViewModel.NoggingInfoVM noggindInfoVm)
                                        {
                                            viewModel.DisplayName = tabName + DefaultConfig.ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggindInfoVm.Index);
                                        }
                                        else if (viewModel is DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlockVm)
                                        {
                                            viewModel.DisplayName = tabName + noggingBlockVm.GetIndexString();
                                        }
                                        else
                                        {
                                            viewModel.DisplayName = tabName;
                                        }
                                    }

                                    // A double-tab opening provider is walked even when the outer
                                    // rename skipped it for a header-sill or joined-trimmer tag;
                                    // only CustomDisplayName stops the walk.
                                    if (viewModel.TAG != "CustomDisplayName" &&
                                        viewModel is DefaultConfig.ViewModel.Openings.DoubleTabOpeningRuleParameterProviderBase doubleTabOpening)
                                    {
                                        try
                                        {
                                            foreach (var item1 in doubleTabOpening.RuleParameters)
                                            {
                                                // Only rule parameters whose value is a collection
                                                // of extended providers are descended into; the rest
                                                // are passed over.
                                                if (item1.ValueObject is ObservableCollectionEx<DefaultConfig.IRuleParameterExtendedProvider> treeCollections)
                                                {
                                                    foreach (var innerViewModel in treeCollections)
                                                    {
                                                        // This check excludes fewer tags than the outer one,
                                                        // so inner JoinedOpeningBottomTrimmer and
                                                        // JoinedTrimmerCustomType entries are renamed. Null
                                                        // entries are skipped without ending the walk.
                                                        if (innerViewModel != null
                                                            && innerViewModel.TAG != "CustomHeaderSill"
                                                            && innerViewModel.TAG != "CustomDisplayName")
                                                        {
                                                            var tabName = this.GetTabName(
                                                                this.Ct,
                                                                innerViewModel.TAG,
                                                                innerViewModel.GroupName,
                                                                innerViewModel.StudsType,
                                                                mt);

                                                            if (innerViewModel is DefaultConfig.ViewModel.NoggingInfoVM noggindInfoVm)
                                                            {
                                                                innerViewModel.DisplayName = tabName + DefaultConfig.ViewModel.NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggindInfoVm.Index);
                                                            }
                                                            else if (innerViewModel is DefaultConfig.ViewModel.Noggings.NoggingBlockVm noggingBlockVm)
                                                            {
                                                                innerViewModel.DisplayName = tabName + noggingBlockVm.GetIndexString();
                                                            }
                                                            else
                                                            {
                                                                innerViewModel.DisplayName = tabName;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// For StudType INVALID, the lookup is skipped and defaultValue comes back. For example, a
        /// view model with StudsType INVALID and GroupName X is named X.
        /// </summary>
        private string GetTabName(DefaultConfig.Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                if (st != StudType.INVALID)
                {
                    // A blank or whitespace result, or a thrown exception, also falls back to
                    // defaultValue.
                    string newValue = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    if (!string.IsNullOrWhiteSpace(newValue))
                    {
                        return newValue;
                    }
                }
            }
            catch
            {
            }

            return defaultValue;
        }
    }
}
