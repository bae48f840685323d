using System.Diagnostics;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace EPThingy
{
    /// <summary>
    /// Types a designer into a running EnergyPro: it brings EnergyPro's window to the front and
    /// sends the ten values, each followed by Tab, to the field at the cursor and the nine after it.
    /// </summary>
    public static class EnergyProDesignerCopier
    {
        public static EnergyProCopyResult CopyDesignerToRunningEnergyPro(DesignerToCopy designer)
        {
            try
            {
                var process = Process.GetProcessesByName("EnergyPro").FirstOrDefault();
                if (process == null)
                {
                    return new EnergyProCopyResult
                    {
                        Message = "EnergyPro is not running. Start EnergyPro, put the cursor in the first " +
                                  "designer field (Name), and try again."
                    };
                }

                Interaction.AppActivate(process.Id);

                var values = new[]
                {
                    designer.Name, designer.ProfLicense, designer.Company, designer.Address, designer.City,
                    designer.State, designer.Zip, designer.Telephone, designer.Fax, designer.Email
                };
                foreach (var value in values)
                    SendKeys.SendWait(EscapeSendKeys(value) + "{TAB}");

                return new EnergyProCopyResult { Success = true, Message = "Designer sent to EnergyPro." };
            }
            catch (Exception ex)
            {
                return new EnergyProCopyResult { Message = "Could not send the designer to EnergyPro: " + ex.Message };
            }
        }

        /// <summary>
        /// Wraps each character that SendKeys reads as a command in braces, so it is typed as is.
        /// </summary>
        private static string EscapeSendKeys(string text)
        {
            return Regex.Replace(text, @"[+^%~(){}\[\]]", "{$0}");
        }
    }

    public class EnergyProCopyResult
    {
        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
    }
}
