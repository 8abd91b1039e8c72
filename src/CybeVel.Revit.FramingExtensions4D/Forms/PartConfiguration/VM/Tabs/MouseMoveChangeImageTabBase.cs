/*
 * Gives tree tabs a pair of preview images, a 2D inner image and a 3D outer image, that follow the
 * mouse. Subclasses set BaseImagePath and BaseImageName, then call SetDefaultImages. Hovering a
 * UiGroupCaption through MouseEnterCommand swaps in images named by that caption, and
 * MouseLeaveCommand restores the defaults. Every path is rebuilt when it is needed, and
 * GetBaseImagePath picks the folder from the global host type and steel flag as they stand at that
 * moment.
 */
using CybeVel.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using CybeVel.CommonControls.UI.TreeConfiguration.Classes;
using CybeVel.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Xml.Serialization;
using CybeVel.Wpf.Extensions.Base;
using System.Windows.Input;
using System;

namespace CybeVel.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;

        public int SelectedTypeTabIndex { get; set; }
        /// <summary>
        /// Folder prefix for the tab images. It starts empty and must not be null, because
        /// GetBaseImagePath calls Contains on it.
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";

        public MouseMoveChangeImageTabBase() : base(null, null)
        {

        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }

        /// <summary>
        /// Resets both images to their unsuffixed names. Subclasses call it after setting
        /// BaseImagePath and BaseImageName; called earlier, it would build the paths from empty
        /// strings.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }


        /// <summary>
        /// Sets the 3D outer image. With BaseImageName CNC_Nailing_Tab1, the parameter A gives
        /// CNC_Nailing_Tab1_3D_A.png and a blank parameter gives CNC_Nailing_Tab1_3D.png, each
        /// placed after the folder from GetBaseImagePath.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            else
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
        }

        /// <summary>
        /// Swaps the images root inside BaseImagePath for a variant folder. A non-default host type
        /// picks the floor metal or floor wood folder according to the steel flag; otherwise steel
        /// alone picks the M folder, and with neither the path is returned unchanged. Paths
        /// containing NonSheathingParts get the same choice under that root. For example,
        /// Images\Tabs\CNC\ with a non-default host type and steel becomes
        /// ImagesFloorMetal\Tabs\CNC\. Replace leaves the path as it is when it does not contain
        /// the matching root.
        /// </summary>
        private string GetBaseImagePath()
        {
            var actualPath = "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                actualPath =
                    "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
                if (GLOBAL_STATE.FRAME_HOST_TYPE != default(FrameHostType))
                {
                    if (GLOBAL_STATE.IsSteelTool())
                        return BaseImagePath.Replace(actualPath,
                            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                    else
                    {
                        return BaseImagePath.Replace(actualPath,
                            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                    }
                }
                else if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(actualPath,
                        "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
                }
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != default(FrameHostType))
                {
                    if (GLOBAL_STATE.IsSteelTool())
                        return BaseImagePath.Replace(actualPath,
                            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                    else
                    {
                        return BaseImagePath.Replace(actualPath,
                            "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                    }
                }
                else if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(actualPath,
                        "pack://application:,,,/CybeVel.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                }
            }

            return BaseImagePath;
        }

        /// <summary>
        /// Sets the 2D inner image by the same naming rule, with _2D in place of _3D.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            else
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
        }

        /// <summary>
        /// Created on first read and then kept, so bindings get the same command each time.
        /// XmlIgnore keeps it out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                {
                    _mouseEnterCommand = new RelayCommandWithRS(param =>
                    {
                        this.MouseEnter(param);
                    });
                }
                return _mouseEnterCommand;
            }
            set => _mouseEnterCommand = value;
        }


        /// <summary>
        /// Built and cached the same way as MouseEnterCommand.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                {
                    _mouseLeaveCommand = new RelayCommandWithRS(param =>
                    {
                        this.MouseLeave(param);
                    });
                }
                return _mouseLeaveCommand;
            }
            set => _mouseLeaveCommand = value;
        }
        /// <summary>
        /// Only a UiGroupCaption parameter changes anything; null or any other type leaves the
        /// images as they are. Each image falls back to its default when the caption's matching
        /// name is blank, so an image from an earlier caption does not linger.
        /// </summary>
        private void MouseEnter(object param)
        {
            // Any exception while building or assigning the paths is discarded, and the hover
            // keeps whatever images were set before it.
            try
            {
                if (param != null)
                {
                    var grpCaption = param as UiGroupCaption;

                    if (grpCaption != null)
                    {
                        if (!string.IsNullOrWhiteSpace(grpCaption.DisplayImage))
                            SetPrimaryImage(grpCaption.DisplayImage);
                        else
                            SetPrimaryImage("");

                        if (!string.IsNullOrWhiteSpace(grpCaption.DisplayImageSecondary))
                            SetSecondaryImage(grpCaption.DisplayImageSecondary);
                        else
                            SetSecondaryImage("");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ignores its parameter and restores both default images.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
