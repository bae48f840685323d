namespace EPThingy
{
    /// <summary>
    /// The editor's raw text, as typed into EnergyPro by <see cref="EnergyProDesignerCopier"/>.
    /// </summary>
    public class DesignerToCopy
    {
        public string Name { get; set; } = string.Empty;
        public string ProfLicense { get; set; } = string.Empty;
        public string Company { get; set; } = string.Empty;
        public string Address { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string State { get; set; } = string.Empty;
        public string Zip { get; set; } = string.Empty;
        public string Telephone { get; set; } = string.Empty;
        public string Fax { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
    }
}
