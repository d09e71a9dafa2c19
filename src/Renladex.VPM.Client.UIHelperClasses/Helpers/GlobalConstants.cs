namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Column names shared by the merge data and the report data.</summary>
    public static class GlobalConstants
    {
        public const string ContactId = "ContactId";
    }
}
