/*
 * Base for configuration tabs whose 2D and 3D preview images follow the mouse. A subclass sets
 * BaseImagePath and BaseImageName and then calls SetDefaultImages, which builds TabOutterImage and
 * TabInnerImage from those two values. Every image path passes through GetBaseImagePath, which
 * swaps the resource root based on GLOBAL_STATE.FRAME_HOST_TYPE and GLOBAL_STATE.IsSteelTool() at
 * the time of the call. MouseEnterCommand switches to the images named by a UiGroupCaption, and
 * MouseLeaveCommand restores the defaults.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using GarroRio.Wpf.Extensions.Base;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Xml.Serialization;
using System.Windows.Input;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public int SelectedTypeTabIndex { get; set; }

        /// <summary>
        /// Both fields start empty and must be set before SetDefaultImages. With empty values
        /// GetBaseImagePath returns an empty string, so the inner image would be just "_2D.png".
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";
        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;

        public MouseMoveChangeImageTabBase() : base(null, null)
        {

        }

        public MouseMoveChangeImageTabBase(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }

        /// <summary>
        /// Sets the 3D outer image first and then the 2D inner image, both without a caption
        /// suffix. MouseLeave also calls this to undo what MouseEnter changed.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// Builds TabOutterImage as the folder, then BaseImageName, then "_3D", then "_" plus the
        /// parameter if there is one, then ".png". A null, empty or whitespace parameter gives the
        /// plain default name.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
            }
        }

        /// <summary>
        /// Returns BaseImagePath with its resource root replaced by a root chosen for the frame
        /// type and material. Global state is read on every call, so an image built earlier keeps
        /// the root that applied when it was built.
        /// </summary>
        private string GetBaseImagePath()
        {
            string currentResourceFolder = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

            // For a path under NonSheathingParts, that subfolder's Images root is the text that
            // gets replaced. For any other path, the top-level Resources Images root is replaced.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                currentResourceFolder = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";
                // Wall frames keep the plain root unless the steel tool is active. Every other
                // host type goes to a floor root, the metal one when IsSteelTool() is true and the
                // wood one otherwise.
                switch (GLOBAL_STATE.FRAME_HOST_TYPE)
                {
                    case FRAME_TYPE.WALL_FRAME:
                        {
                            if(GLOBAL_STATE.IsSteelTool())
                            {
                                return BaseImagePath.Replace(currentResourceFolder, "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
                            }
                            else
                            {
                                // Breaking out of the switch leads to the final return, which
                                // gives back BaseImagePath unchanged.
                                break;
                            }
                        }
                    default:
                        {
                            if (GLOBAL_STATE.IsSteelTool())
                            {
                                return BaseImagePath.Replace(currentResourceFolder, "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                            }
                            else
                            {
                                return BaseImagePath.Replace(currentResourceFolder, "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                            }
                        }

                }
            }
            else
            {
                // This uses the same frame and steel choice as the NonSheathingParts branch, but
                // with the top-level root.
                switch (GLOBAL_STATE.FRAME_HOST_TYPE)
                {
                    case FRAME_TYPE.WALL_FRAME:
                        {
                            if (GLOBAL_STATE.IsSteelTool())
                            {
                                return BaseImagePath.Replace(currentResourceFolder, "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                            }
                            else
                            {
                                break;
                            }
                        }
                    default:
                        {

                            if (GLOBAL_STATE.IsSteelTool())
                            {
                                return BaseImagePath.Replace(currentResourceFolder, "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                            }
                            else
                            {
                                // Example: for a non-wall host without the steel tool,
                                // ...Resources\Images\Tabs\CNC\ becomes
                                // ...Resources\ImagesFloorWood\Tabs\CNC\.
                                return BaseImagePath.Replace(currentResourceFolder, "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                            }
                        }

                }
            }
            // This is reached only for wall frames when IsSteelTool() returns false.
            return BaseImagePath;
        }

        /// <summary>
        /// Works the same way as SetSecondaryImage but fills TabInnerImage and uses "_2D". For
        /// example, BaseImageName CNC_Nailing_Tab1 with parameter A gives
        /// ...CNC_Nailing_Tab1_2D_A.png, and a blank parameter gives ...CNC_Nailing_Tab1_2D.png.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
            }
        }

        /// <summary>
        /// The command is created on the first read and cached. XmlIgnore keeps it out of XML
        /// serialization, and assigning a value replaces the cached command.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                    _mouseEnterCommand = new RelayCommandWithRS(param => { MouseEnter(param); });

                return _mouseEnterCommand;
            }

            set
            {
                _mouseEnterCommand = value;
            }
        }

        /// <summary>
        /// Created on the first read and cached like MouseEnterCommand. It hands its parameter to
        /// MouseLeave, which does not read it.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                    _mouseLeaveCommand = new RelayCommandWithRS(param => { MouseLeave(param); });

                return _mouseLeaveCommand;
            }

            set
            {
                _mouseLeaveCommand = value;
            }
        }

        /// <summary>
        /// Only a UiGroupCaption parameter changes the images, while null or any other type leaves
        /// them as they are. A blank DisplayImage or DisplayImageSecondary falls back to the
        /// default image for that side. Any exception is caught and discarded, so the inner image
        /// may already have changed when the outer one fails.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                if (param != null)
                {
                    UiGroupCaption caption = param as UiGroupCaption;
                    if (caption != null)
                    {
                        if (!string.IsNullOrWhiteSpace(caption.DisplayImage))
                        {
                            SetPrimaryImage(caption.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!string.IsNullOrWhiteSpace(caption.DisplayImageSecondary))
                        {
                            SetSecondaryImage(caption.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
