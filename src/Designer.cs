namespace EPThingy
{
    /// <summary>
    /// One designer record as stored in the database. Blank fields are null.
    /// </summary>
    public class Designer
    {
        public long? Id { get; set; }
        public string? Name { get; set; }
        public string? ProfLicense { get; set; }
        public string? Company { get; set; }
        public string? Address { get; set; }
        public string? City { get; set; }
        public string? State { get; set; }
        public string? Zip { get; set; }
        public string? Telephone { get; set; }
        public string? Fax { get; set; }
        public string? Email { get; set; }
    }
}
