/*
 * Shows a read-only help window. After the designer layout is built, its text box is filled from
 * the HelpText constant.
 */
namespace EPThingy
{
    public partial class HelpForm : Form
    {
        /// <summary>
        /// The lines are separated by \r\n because a multiline TextBox breaks lines only on CRLF.
        /// The CSV header line here should match DatabaseHelper's Fields, and the window tests look
        /// for that line and for "type YES".
        /// </summary>
        private const string HelpText =
            "EDITING RECORDS\r\n" +
            "New clears the editor for a new designer. Type the fields and click Save to store it.\r\n" +
            "Click a row in the list to edit that designer; change the fields and click Save.\r\n" +
            "Duplicate copies the record in the editor into a new, unsaved record; click Save to add it.\r\n" +
            "Delete removes the record in the editor after you confirm.\r\n" +
            "\r\n" +
            "SEARCH\r\n" +
            "Type in the Search box to show only the designers that contain the text in any field. " +
            "The search runs after a short pause in typing; press Enter to search at once. " +
            "Clear Search shows all designers again.\r\n" +
            "\r\n" +
            "UNSAVED CHANGES\r\n" +
            "If you leave a changed record (New, another row, a search, or closing the window), you are asked " +
            "whether to save it: Yes saves, No discards the changes, Cancel stays on the record.\r\n" +
            "\r\n" +
            "IMPORT AND EXPORT\r\n" +
            "File > Export Designers writes every designer to a CSV file. File > Import Designers adds the rows " +
            "of a CSV file as new designers; rows without a Name are skipped. The first line of the file is the header:\r\n" +
            "Name,ProfLicense,Company,Address,City,State,Zip,Telephone,Fax,Email\r\n" +
            "\r\n" +
            "ERASE ALL\r\n" +
            "File > Erase All Designers deletes every designer. Confirm with OK, then type YES.\r\n" +
            "\r\n" +
            "SEND TO ENERGYPRO\r\n" +
            "Start EnergyPro and put the cursor in its designer Name field first. Then click Send to EnergyPro: " +
            "the fields in the editor are typed into EnergyPro's designer fields, one after another.";

        public HelpForm()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because txtHelp is only created there.
            txtHelp.Text = HelpText;
        }
    }
}
