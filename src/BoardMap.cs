namespace bboard
{
    /// <summary>The board that an UndoItem keeps.</summary>
    public class BoardMap
    {
    }
}
