/*
 * Lists the frame member types; StudTypeUtilities appends a value's name to caption keys and
 * returns a blank caption for INVALID, and nogging tabs default to NoggingStud.
 */
namespace GarroRio.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The member types of a frame.
    /// </summary>
    public enum StudType
    {
        INVALID,
        TopStud,
        BottomStud,
        VerticalStud,
        NoggingStud,
        KingStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        HeaderStud,
        TopSupportHeaderStud,
        SillStud,
        TopCrippleStud,
        BottomCripleStud,
        WallEndFEnd
    }
}
