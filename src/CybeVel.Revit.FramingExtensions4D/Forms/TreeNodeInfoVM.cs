namespace CybeVel.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Name, image and visibility of one node of the configuration tree.
    /// </summary>
    public class TreeNodeInfoVM
    {
        public TreeNodeInfoVM(string displayName, string resourceImage, string tag, string previewResourceImage)
        {
            DisplayName = displayName;
            ResourceImage = resourceImage;
            TAG = tag;
            PreviewResourceImage = previewResourceImage;
        }

        public string DisplayName { get; set; }

        public string ResourceImage { get; set; }

        public string TAG { get; set; }

        /// <summary>
        /// Name of the image that previews the node's settings.
        /// </summary>
        public string PreviewResourceImage { get; set; }

        /// <summary>
        /// Nodes start visible unless a factory hides them. SetTo copies this flag onto the tree
        /// only while OPEN_ALL_TREE is off.
        /// </summary>
        public bool IsVisible { get; set; } = true;
    }
}
