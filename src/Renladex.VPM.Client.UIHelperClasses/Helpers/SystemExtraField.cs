namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>The system extra fields (key attributes) a contact can carry. Their names are used as property-bag keys.</summary>
    public enum SystemExtraField
    {
        None = 0,
        TFN,
        ABN,
        ACN,
        IRD,
        DateOfBirth,
        BalanceMonth,
        DocReference1,
        DocReference2
    }
}
