#region NameSpaces

using System;
#endregion

namespace CybeVel.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    /// <summary>
    /// This is a view item that shows the current mark and the new mark.
    /// </summary>
    public class SortMarkViewItem
    {
        /// <summary>
        /// Both marks are plain settable strings with no validation, so either may be null or
        /// empty.
        /// </summary>
        public string CurrentMark { get; set; }
        public string NewMark { get; set; }
        
        /// <summary>
        /// This is an instance of Auto Sort Mark functionality.
        /// </summary>
        public String SortMarkId { get; set; }
        
        /// <summary>
        /// This is an instance of Auto Sort Mark functionality based on Previous Elements.
        /// </summary>
        public String LastSortMarkId { get; set; }
        
        /// <summary>
        /// This is a Calculated User Friendly Sort Mark Id.
        /// </summary>
        public String CalculatedSortMarkId { get; set; }
        
        /// <summary>
        /// This is a Calculated User Friendly Sort Mark Id based on Previous Elements.
        /// </summary>
        public String LastCalculatedSortMarkId { get; set; }
        

        public override String ToString()
        {
            // Null properties concatenate as empty text, so this never throws on unset values. The
            // labels "Calculated Index" and "Last Calculated Index" print CalculatedSortMarkId and
            // LastCalculatedSortMarkId.
            return "CurrentMark : " + CurrentMark + ", New Mark : " + NewMark + ", Sort Mark Id : " + SortMarkId + ", Last Sort Mark Id : " + LastSortMarkId + ", Calculated Index : " + CalculatedSortMarkId + ", Last Calculated Index : " + LastCalculatedSortMarkId;
        }
    }
}
