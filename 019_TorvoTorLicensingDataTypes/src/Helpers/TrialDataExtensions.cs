/*
 * Decides whether the Word and PowerPoint trials are missing or still running from their expiry
 * dates, treating DateTime.MinValue and an empty PowerPoint option as missing.
 */
using System;

namespace TorvoTor.Licensing.DataTypes.Helpers
{
    public static class TrialDataExtensions
    {
        public static bool IsWordTrialStillActive(this TrialExpiryData trial)
        {
            var timeUntilExpiry = trial.WordTrialExpiry.DaysUntil();
            // Active means the expiry lies strictly between now and 60 days ahead: 30 days left is
            // active, while an expired date or one 90 days away is not.
            return timeUntilExpiry > 0 && timeUntilExpiry < 60;
        }
        
        public static bool IsPowerPointTrialStillActive(this TrialExpiryData trial)
        {
            // If the option powerpoint trial doesn't have a value, return false for term `IsPowerPointTrialStillActive`
            return trial.PowerPointTrialExpiry.Match(
                x => x.DaysUntil() is var timeUntilExpiry && timeUntilExpiry > 0 && timeUntilExpiry < 60, () => false);
        }

        public static bool IsWordTrialMissing(this TrialExpiryData trial)
        {
            return trial.WordTrialExpiry == DateTime.MinValue;
        }
        
        // If the option powerpoint is empty return true for `IsPowerPointTrialMissing`
        public static bool IsPowerPointTrialMissing(this TrialExpiryData trial)
        {
            return trial.PowerPointTrialExpiry.Match(x => x == DateTime.MinValue, () => true);
        }

        public static double DaysLeftOnWordTrialFromNow(this TrialExpiryData trial)
        {
            return trial.WordTrialExpiry.DaysUntil();
        }

        /// <summary>
        /// The until argument is the starting point, so the result is WordTrialExpiry minus until,
        /// in days.
        /// </summary>
        public static double DaysLeftOnWordTrialFrom(this TrialExpiryData trial, DateTime until)
        {
            return trial.WordTrialExpiry.DaysUntil(until);
        }
    }
}
