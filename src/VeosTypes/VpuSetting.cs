namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The VPU setting that SetVpuSetting changes.
    /// </summary>
    public enum VpuSetting
    {
        Offset,
        Drift
    }
}
