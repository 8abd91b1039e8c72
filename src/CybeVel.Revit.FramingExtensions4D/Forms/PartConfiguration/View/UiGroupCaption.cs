namespace CybeVel.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// Caption of a group of settings; names the images that show the group while the mouse is over it.
    /// </summary>
    public class UiGroupCaption
    {
        /// <summary>
        /// A null or blank value shows the default _2D picture instead of a suffixed one.
        /// </summary>
        public string DisplayImage { get; set; }

        public string DisplayImageSecondary { get; set; }
    }
}
