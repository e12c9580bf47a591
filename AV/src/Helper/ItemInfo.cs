namespace Helper
{
    /// <summary>The data MainWindow hands to the panel it shows next (none so far).</summary>
    public class ItemInfo
    {
    }
}
