namespace EPThingy
{
    /// <summary>
    /// The trimmed text of the editor's fields, used as the baseline for dirty checks. Every field
    /// is empty by default, so a blank New form equals a new snapshot.
    /// </summary>
    public class DesignerSnapshot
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
