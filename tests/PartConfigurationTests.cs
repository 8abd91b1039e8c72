/*
 * Tests the part configuration view models: tab display names and image paths, the tab builder,
 * and the tree node data for each frame host, material and configuration type. Many results read
 * the static GLOBAL_STATE and GLOBAL_SETTINGS. For that reason both test classes derive from
 * GlobalStateTests, which resets those values before each test and again when xUnit disposes the
 * test. Tests that change the host or material call SetDefaultImages again, so the tab picks up
 * the new state before its paths are checked. Expected image paths are built from two shared
 * prefixes plus folder and file names.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using CybeVel.CommonControls.UI.TreeConfiguration.Classes;
using CybeVel.Revit.FramingExtensions4D.Classes.DataClasses;
using CybeVel.Revit.FramingExtensions4D.Forms;
using CybeVel.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using CybeVel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using CybeVel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using CybeVel.Wpf.Extensions.EventsHandlers.WeakAction;
using CybeVel.Wpf.Extensions.ObservableCollections;
using Xunit;
using static CybeVel.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace CybeVel.Revit.FramingExtensions4D.Tests
{
    /// <summary>
    /// Resets the global state of the tool before and after each test.
    /// </summary>
    public abstract class GlobalStateTests : IDisposable
    {
        /// <summary>
        /// Prefix of the part configuration images, as a pack URI with backslash separators;
        /// expected paths append folder and file names to it.
        /// </summary>
        protected const string Resources = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\";
        /// <summary>
        /// Prefix of the tree node images, built the same way.
        /// </summary>
        protected const string Tree = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\";

        protected GlobalStateTests()
        {
            // Resetting in the constructor as well means a test starts from the defaults even if
            // an earlier one changed them and failed before its own reset.
            Dispose();
        }

        public void Dispose()
        {
            // Wall frame, wood and a tree that is not fully open are the values that every
            // expected string in these tests assumes.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }
    }

    public class TabTests : GlobalStateTests
    {
        [Fact]
        public void DisplayNameComesFromTheStringTableOrItsDefault()
        {
            // The name is read from the string table.
            Assert.Equal("Inner Inner Sheathing", new LInnerCornerInnerTabProvider().DisplayName);
            CncNailingTab nailing = new CncNailingTab();
            Assert.Equal("Sheathing CNC Nailing", nailing.DisplayName);
            Assert.Equal("Sheathing CNC Nailing", nailing.GroupBoxDisplayName);
            // The code "noSuchCode" is absent from the table, so DisplayName falls back to the
            // second argument, while the group box name still reads "Outer Sheathing".
            ExteriorSheatingNailingTab exterior = new ExteriorSheatingNailingTab("noSuchCode", "Exterior Nailing", "globalCaptionOuterSheating", "Outer");
            Assert.Equal("Exterior Nailing", exterior.DisplayName);
            Assert.Equal("Outer Sheathing", exterior.GroupBoxDisplayName);
        }

        [Fact]
        public void DefaultImagesFollowTheHostAndTheMaterial()
        {
            CncNailingTab tab = new CncNailingTab();
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
            Assert.Equal(Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);

            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            tab.SetDefaultImages();
            Assert.Equal(Resources + "ImagesFloorWood\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
            GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Steel;
            tab.SetDefaultImages();
            Assert.Equal(Resources + "ImagesFloorMetal\\Tabs\\CNC\\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);
            // Returning to wall while the material is still steel gives the fourth combination,
            // ImagesM.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            tab.SetDefaultImages();
            Assert.Equal(Resources + "ImagesM\\Tabs\\CNC\\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void NonSheathingPartsImagesFollowTheHostAndTheMaterial()
        {
            CncNailingTab tab = new CncNailingTab { BaseImagePath = Resources + "NonSheathingParts\\Images\\Studs\\", BaseImageName = "Stud" };
            // The initializer sets the base only after construction, so this call is needed before
            // the new base takes effect.
            tab.SetDefaultImages();
            Assert.Equal(Resources + "NonSheathingParts\\Images\\Studs\\Stud_2D.png", tab.TabInnerImage);
            // A roof host uses the same folders as a floor host: ImagesFloorWood here and
            // ImagesFloorMetal with steel.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.RoofFrame;
            tab.SetDefaultImages();
            Assert.Equal(Resources + "NonSheathingParts\\ImagesFloorWood\\Studs\\Stud_2D.png", tab.TabInnerImage);
            GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Steel;
            tab.SetDefaultImages();
            Assert.Equal(Resources + "NonSheathingParts\\ImagesFloorMetal\\Studs\\Stud_2D.png", tab.TabInnerImage);
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.WallFrame;
            tab.SetDefaultImages();
            Assert.Equal(Resources + "NonSheathingParts\\ImagesM\\Studs\\Stud_3D.png", tab.TabOutterImage);
        }

        [Fact]
        public void MouseOverAGroupShowsItsImagesAndLeavingRestoresTheDefaults()
        {
            CncNailingTab tab = new CncNailingTab();
            string path = Resources + "Images\\Tabs\\CNC\\CNC_Nailing_Tab1";
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "x", DisplayImageSecondary = "y" });
            Assert.Equal(path + "_2D_x.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D_y.png", tab.TabOutterImage);
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D.png", tab.TabOutterImage);

            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "x", DisplayImageSecondary = "y" });
            // A caption with no images resets to the defaults instead of keeping the previous
            // group's images.
            tab.MouseEnterCommand.Execute(new UiGroupCaption());
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D.png", tab.TabOutterImage);
        }

        [Fact]
        public void BuilderMakesATabWhoseCommandsRunTheActionsWithIt()
        {
            List<TreeViewTabProviderWithAddRemove> added = new List<TreeViewTabProviderWithAddRemove>();
            List<TreeViewTabProviderWithAddRemove> removed = new List<TreeViewTabProviderWithAddRemove>();
            object data = new object();
            TreeViewTabProviderWithAddRemove tab = AddRemoveConfigurationTabBuilder.InitNew()
                .SetTagName("NailingConfig2")
                .SetDisplayName("Nailing 2")
                .SetTabInnerImage("nailing.png")
                .SetDataContext(data)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => added.Add(t)))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(t => removed.Add(t)))
                .Build();

            Assert.Equal("NailingConfig2", tab.TAG);
            Assert.Equal("Nailing 2", tab.DisplayName);
            Assert.Equal("nailing.png", tab.TabInnerImage);
            Assert.Same(data, tab.Data);
            // The command parameter is ignored; the action receives the tab.
            tab.AddTabCommand.Execute(null);
            Assert.Equal(new[] { tab }, added);
            // Adding must not trigger the remove action.
            Assert.Empty(removed);
            tab.RemoveTabCommand.Execute(null);
            Assert.Equal(new[] { tab }, removed);
        }
    }

    public class TreeNodesInfoTests : GlobalStateTests
    {
        [Fact]
        public void WallFloorAndRoofNodes()
        {
            TreeNodesInfoVM wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            Assert.Equal("Wall Framing", wall.WallFraming.DisplayName);
            Assert.Equal("F Connection", wall.FConnection.DisplayName);
            Assert.Equal(Tree + "Noging.png", wall.Nogging.ResourceImage);
            Assert.Equal("Bridging", wall.Nogging2.PreviewResourceImage);

            // With steel, both nogging nodes switch to the Bridging image.
            TreeNodesInfoVM steel = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            Assert.Equal(Tree + "Bridging.png", steel.Nogging.ResourceImage);
            Assert.Equal(Tree + "Bridging.png", steel.Nogging2.ResourceImage);
            Assert.Equal("Bridging", steel.Nogging.PreviewResourceImage);

            // Floor nodes take their images from the FloorFrame folder, use floor preview names,
            // rename Ridge and hide DoorFraming.
            TreeNodesInfoVM floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Assert.Equal(FrameHostType.FloorFrame, floor.Ft);
            Assert.Equal(Tree + "FloorFrame\\Common_Settings.png", floor.CommonSettings.ResourceImage);
            Assert.Equal(Tree + "FloorFrame\\Noging.png", floor.Nogging.ResourceImage);
            Assert.Equal(Tree + "FloorFrame\\ContinuousNoging.png", floor.Nogging2.ResourceImage);
            Assert.Equal("FloorOpeningFrame", floor.WallFraming.PreviewResourceImage);
            Assert.Equal("Ridge Stud (Floor)", floor.Ridge.DisplayName);
            Assert.False(floor.DoorFraming.IsVisible);

            // The global host is switched too, so that the argument and the global state both say
            // roof while the roof nodes are built.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.RoofFrame;
            TreeNodesInfoVM roof = new TreeNodesInfoVM(FrameHostType.RoofFrame, StructuralMaterialType.Steel);
            Assert.Equal("Stud, Top and Bottom Plate (Roof)", roof.WallFraming.DisplayName);
            Assert.Equal("RoofWallFrame", roof.CommonSettings.PreviewResourceImage);
            Assert.Equal(Tree + "RoofFrame\\Noging.png", roof.Nogging.ResourceImage);
            Assert.Equal("Bridging", roof.Nogging.PreviewResourceImage);
        }

        [Fact]
        public void ConfigurationTypeNodes()
        {
            TreeNodesInfoVM log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            Assert.Equal(ConfigurationType.WoodLog, log.Ct);
            Assert.Equal("Wood Log", log.Nogging.DisplayName);
            Assert.False(log.Ridge.IsVisible);
            Assert.False(log.CutOpenings.IsVisible);
            Assert.True(log.VConnection.IsVisible);

            // The nailer factory takes Ct from its second argument.
            TreeNodesInfoVM nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Siding);
            Assert.Equal(ConfigurationType.Siding, nailer.Ct);
            Assert.Equal("NailerWallFrame", nailer.CommonSettings.PreviewResourceImage);
            Assert.True(nailer.Nogging.IsVisible);
            Assert.False(nailer.Brace.IsVisible);

            TreeNodesInfoVM siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.Equal("Horizontal Siding", siding.Nogging.DisplayName);
            Assert.Equal("Vertical Siding", siding.VerticalNogging.DisplayName);
            Assert.True(siding.LConnection.IsVisible);

            // The same siding factory with a floor host gives flooring names and hides the L
            // connection.
            TreeNodesInfoVM flooring = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.Equal("Flooring", flooring.Nogging2.DisplayName);
            Assert.Equal("Longitudinal Flooring", flooring.VerticalNogging.DisplayName);
            Assert.Equal("Transverse Flooring", flooring.Nogging.DisplayName);
            Assert.False(flooring.LConnection.IsVisible);

            TreeNodesInfoVM vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal(ConfigurationType.VerticalSiding, vertical.Ct);
            Assert.Equal("VerticalSidingWallFrame", vertical.CommonSettings.PreviewResourceImage);

            TreeNodesInfoVM batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            Assert.Equal(ConfigurationType.Batting, batten.Ct);
            Assert.Equal("Horizontal Nailer", batten.Nogging.DisplayName);
            Assert.Equal("Horizontal Nailer 2", batten.Nogging2.DisplayName);
            // A roof batten takes its images from Roof_Batten and hides Nogging2.
            TreeNodesInfoVM roofBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.RoofFrame);
            Assert.Equal(Tree + "Roof_Batten\\Common_Settings.png", roofBatten.CommonSettings.ResourceImage);
            Assert.False(roofBatten.Nogging2.IsVisible);
        }

        [Fact]
        public void ConcreteToolHidesRidgeBraceAndNoggingUnlessTheWholeTreeIsOpen()
        {
            GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Concrete;
            TreeNodesInfoVM siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.False(siding.Ridge.IsVisible);
            Assert.False(siding.Brace.IsVisible);
            // The nailer factory also hides Nogging under concrete.
            Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Siding).Nogging.IsVisible);

            // Opening the whole tree overrides the concrete rule; the nodes are built again after
            // the change.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.True(siding.Ridge.IsVisible);
            Assert.True(siding.Brace.IsVisible);
        }

        [Fact]
        public void SetToRenamesAndReimagesTreeTabsByTag()
        {
            TreeNodesInfoVM floor = TreeNodesInfoVM.GetFloorInfo();
            ObservableCollectionEx<NameIRuleParameterProviderExtended> tabs = Tabs("WallFraming", "DoorFraming", "Bridging", "Unknown");
            floor.SetTo(tabs);

            Assert.Equal(floor.WallFraming.DisplayName, tabs[0].Name);
            Assert.Equal(Tree + "FloorFrame\\Wall_Framing.png", tabs[0].ImageResourceName);
            Assert.False(tabs[1].IsVisible);
            // The Bridging tag maps to the Nogging node, so it gets "Nogging 1" and Noging.png.
            Assert.Equal("Nogging 1", tabs[2].Name);
            Assert.Equal(Tree + "FloorFrame\\Noging.png", tabs[2].ImageResourceName);
            // A tag with no matching node is left untouched, so its Name stays null.
            Assert.Null(tabs[3].Name);

            // With the whole tree open, the floor's door framing becomes visible and gets its
            // normal name.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            tabs = Tabs("DoorFraming");
            floor.SetTo(tabs);
            Assert.Equal("Door Framing", tabs[0].Name);
            Assert.True(tabs[0].IsVisible);
        }

        [Fact]
        public void PreviewImageFollowsThePrefixAndTheStudType()
        {
            TreeNodesInfoVM wall = new TreeNodesInfoVM(FrameHostType.WallFrame);
            Assert.Equal("WindowFraming_Header", wall.GetPreviewImage("WindowFraming", StudType.HeaderStud));
            // A door sill uses the window framing sill image.
            Assert.Equal("WindowFraming_Sill", wall.GetPreviewImage("DoorFraming", StudType.SillStud));
            Assert.Equal("WallFraming_Bottom_Plate_Cut", wall.GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
            // Plate cut variants are prefixed with WallFraming_ and keep the rest of the given
            // text unchanged.
            Assert.Equal("WallFraming_Bottom_Plate__Not_Cut", wall.GetPreviewImage("Bottom_Plate__Not_Cut", StudType.BottomStud));
            Assert.Equal("WallFraming_Bottom_Plate", wall.GetPreviewImage("WallFraming", StudType.BottomStud));
            Assert.Equal("Nogging", wall.GetPreviewImage("Nogging", StudType.NoggingStud));
            // A king stud under Nogging gives the generic OpeningFrame image.
            Assert.Equal("OpeningFrame", wall.GetPreviewImage("Nogging", StudType.KingStud));
            Assert.Equal(wall.WindowFraming.PreviewResourceImage, wall.GetPreviewImage("OpeningFraming", StudType.VerticalStud));
            Assert.Equal(wall.DoorFraming.PreviewResourceImage, wall.GetPreviewImage("DoorFraming", StudType.BottomCripleStud));

            // A floor host adds the Floor prefix, and TopSupportHeaderStud maps to _Header like
            // HeaderStud.
            Assert.Equal("FloorWindowFraming_Header", new TreeNodesInfoVM(FrameHostType.FloorFrame).GetPreviewImage("WindowFraming", StudType.TopSupportHeaderStud));
            Assert.Equal("LogDoorFraming_King_Studs", TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).GetPreviewImage("DoorFraming", StudType.KingStud));
            Assert.Equal("VerticalSidingWallFraming_Top_Plate", TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.TopStud));
            // The batten prefix is "Horizontal Nailer", space included, the same text as its
            // Nogging node's display name.
            Assert.Equal("Horizontal NailerWallFraming_Vertical_Stud", TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.VerticalStud));
        }

        /// <summary>
        /// Builds one tab per tag with only TAG set, so Name and image stay empty until SetTo fills
        /// them.
        /// </summary>
        private static ObservableCollectionEx<NameIRuleParameterProviderExtended> Tabs(params string[] tags)
        {
            ObservableCollectionEx<NameIRuleParameterProviderExtended> tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            foreach (string tag in tags)
            {
                tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag });
            }
            return tabs;
        }
    }
}
