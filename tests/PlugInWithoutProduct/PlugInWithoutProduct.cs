namespace PlugInWithoutProduct
{
    /// <summary>An application plug-in whose assembly names no product.</summary>
    public class ApplicationWithoutProduct : MYOB.CSS.CSSApplication
    {
    }
}
