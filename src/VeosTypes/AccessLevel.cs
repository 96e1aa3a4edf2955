namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The access level of a client, changed through RestrictAccess.
    /// </summary>
    public enum AccessLevel
    {
        Admin,
        AccessRestricted
    }
}
