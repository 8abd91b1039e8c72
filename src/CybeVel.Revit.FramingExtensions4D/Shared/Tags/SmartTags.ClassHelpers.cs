using Autodesk.Revit.DB;
using CybeVel.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using CybeVel.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using System.Collections.Generic;

namespace CybeVel.Revit.FramingExtensions4D.Shared.Tags
{
    /// <summary>
    /// Holds a view, the elements in it that are to be tagged, and the tagging configuration to apply.
    /// </summary>
    internal class ElementsToTag
    {
        /// <summary>The Revit view the elements belong to.</summary>
        public View View { get; set; }
        /// <summary>The host and linked elements to be tagged.</summary>
        public List<ElementOrLinkedElement> ElementsComb { get; set; }

        /// <summary>The tagging configuration to apply to the elements.</summary>
        public TaggingConfiguration TagConfig { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementsToTag"/> class.
        /// </summary>
        public ElementsToTag()
        {
        }
    }
}
