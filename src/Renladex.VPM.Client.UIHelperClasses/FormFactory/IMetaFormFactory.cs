namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>A toolbar descriptor that stands for another: the main window registers the form GetMetaFrom returns.</summary>
    public interface IMetaFormFactory
    {
        MYOB.CSSInterface.FrameworkForm GetMetaFrom();
    }
}
