namespace EPThingy
{
    /// <summary>
    /// The editor's raw, untrimmed text, as typed into EnergyPro by
    /// <see cref="EnergyProDesignerCopier"/>.
    /// </summary>
    public class DesignerToCopy : DesignerSnapshot
    {
    }
}
