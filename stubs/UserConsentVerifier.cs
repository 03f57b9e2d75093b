// Stand-in for Windows Hello, a sign-in device and service that is not rebuilt: it asks on the console.
using System;
using System.Threading.Tasks;

namespace Windows.Security.Credentials.UI
{
    public enum UserConsentVerifierAvailability { Available = 0 }
    public enum UserConsentVerificationResult { Verified = 0, Canceled = 6 }

    public static class UserConsentVerifier
    {
        public static Task<UserConsentVerifierAvailability> CheckAvailabilityAsync() =>
            Task.FromResult(UserConsentVerifierAvailability.Available);

        public static Task<UserConsentVerificationResult> RequestVerificationAsync(string message)
        {
            Console.WriteLine(message + " [y/n]");
            return Task.FromResult(Console.ReadLine() == "y" ? UserConsentVerificationResult.Verified : UserConsentVerificationResult.Canceled);
        }
    }
}
