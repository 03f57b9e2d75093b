/*
 * Asks Windows user consent verification to confirm the user's identity and returns the outcome as
 * the process exit code. Arguments are checked first, and bad ones end the program before any
 * prompt appears.
 */
using System;
using System.Threading.Tasks;
using Windows.Security.Credentials.UI;

namespace ZalroRia
{
    static class Program
    {
        /// <summary>
        /// Availability codes are this base plus the enum value, which keeps them apart from
        /// verification results.
        /// </summary>
        public const int QUANODOR_AUTHCHECK_VERIFIER_NOT_AVAILABLE = 5000;
        public const int QUANODOR_AUTHCHECK_VERIFICATION_RESULT = 3000;
        public const int QUANODOR_AUTHCHECK_EXCEPTION = 11;
        public const int QUANODOR_AUTHCHECK_INVALIDARGS = 13;
        [STAThread]
        static async Task<int> Main()
        {
            // validate first argument for a REAL call
            string[] args = Environment.GetCommandLineArgs();
            bool valid = false;
            // args[0] is the program path, so two user arguments are needed.
            if (args.Length >= 3)
            {
                if (args[1] == "e")
                {
                    if (int.TryParse(args[2], out int d))
                    {
                        // The second argument must be yesterday's day of the month: on the 15th it
                        // must be 14.
                        if (DateTime.Today.Day == d + 1)
                            valid = true;
                    }
                }
            }
            if (!valid)
                return QUANODOR_AUTHCHECK_INVALIDARGS;

            try
            {
                var availability = await UserConsentVerifier.CheckAvailabilityAsync();
                if (availability != UserConsentVerifierAvailability.Available)
                    return QUANODOR_AUTHCHECK_VERIFIER_NOT_AVAILABLE + ((int)availability);
                var result = await UserConsentVerifier.RequestVerificationAsync("Export Settings. Please confirm your identity to allow this.");
                // Verified is zero, so a confirmed identity returns exactly 3000.
                return QUANODOR_AUTHCHECK_VERIFICATION_RESULT + ((int)result);
            } catch(Exception)
            {
                // An exception from either call ends up as this single code.
                return QUANODOR_AUTHCHECK_EXCEPTION;
            }
        }
    }
}
