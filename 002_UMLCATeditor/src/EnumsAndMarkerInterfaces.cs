namespace UMLCATeditor
{
    /// <summary>
    /// Arrow kinds for the CAT arrow connection, with NOTHING meaning no arrow kind is set.
    /// </summary>
    public enum CATArrowOptions
    {
        ISA,
        ROLE,
        NOTHING
    }
    enum ClickedConnectionButton
    {
        buttonAssociaton,
        buttonAttribute,
        buttonInheritance,
        buttonAgregation,
        buttonComposition,
        buttonCATArrow,
        nothing
    }
    /// <summary>
    /// The side of a box where a connection point sits, with notSpecified meaning no side is given.
    /// </summary>
    public enum PositionOfPoint
    {
        top,
        righ,
        bottom,
        left,
        notSpecified
    }
    /// <summary>
    /// Markers of the modelling kind: a canvas holds UML objects or CAT objects, and BASIC
    /// objects may stand in either (see MyHelpers.isListOfObjectsToDrawOnCanvasModelingUML).
    /// </summary>
    public interface UML
    {
    }
    public interface CAT
    {
    }
    public interface BASIC
    {
    }
}
