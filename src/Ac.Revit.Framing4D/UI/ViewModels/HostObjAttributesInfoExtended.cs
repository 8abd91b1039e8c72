/*
 * Extends the host type information with the host type object, a lazily built preview image and a
 * curtain wall flag for binding. Of the members here, only CurtainWallCenterlineIsInCoreLayer is
 * written to XML. A deserialized instance therefore has no FrameHostType and yields a null image
 * until one is assigned.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using CybeVel.ElementUtils.ElementTypeUtils;
using CybeVel.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    /// <summary>
    /// Host type information with a preview image and curtain wall settings.
    /// </summary>
    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        private BitmapSource _previewImage;

        [XmlIgnore]
        public BitmapSource PreviewImage
        {
            get
            {
                // The image is built once at 256 by 256 from the host type and then cached. A
                // result that is not a BitmapSource stays null, so a later read tries again.
                if (_previewImage == null && FrameHostType != null)
                {
                    _previewImage = (object)ElementTypeUtils.GetPreviewImage(FrameHostType, new System.Drawing.Size(256, 256), new System.Drawing.Size(32, 32)) as BitmapSource;
                }
                return _previewImage;
            }
            set
            {
                _previewImage = value;
            }
        }

        public HostObjAttributesInfoExtended()
        {
        }

        [XmlIgnore]
        public HostObjAttributes FrameHostType { get; set; }

        [XmlIgnore]
        public Visibility IsCurtainWallSettingsVisible
        {
            get
            {
                // Visible only for a WallType of kind Curtain; any other host type or wall kind
                // collapses the curtain wall settings.
                var wallType = FrameHostType as WallType;
                if (wallType != null && wallType.Kind == WallKind.Curtain)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public bool CurtainWallCenterlineIsInCoreLayer { get; set; }

        public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
        {
            CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
            FrameHostType = frameHostType;
        }
    }
}
