/*
 * Kinds of framing stud; INVALID comes first, so it is the value of any default or unset StudType.
 */
namespace CybeVel.Revit.FramingExtensions4D.Classes.DataClasses
{
    public enum StudType
    {
        INVALID,
        TopStud,
        BottomStud,
        VerticalStud,
        NoggingStud,
        HeaderStud,
        TopSupportHeaderStud,
        KingStud,
        SillStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        TopCrippleStud,
        BottomCripleStud
    }
}
