namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>A form that names its own help topic (HelpName); HelpFunctions uses it for F1.</summary>
    public interface IVpmAlternativeHelpName : MYOB.CSSInterface.ICSSAlternativeHelpName
    {
    }
}
