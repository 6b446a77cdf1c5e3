/*
 * Offers one extension test that tells whether a location's text range is a hyperlink.
 */
using Ardalis.GuardClauses;
using PerfectIt.PowerPoint.DataTypes;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using static LanguageExt.Prelude;
using System;
using LanguageExt;
using ReactiveUI;
using LanguageExt.UnsafeValueAccess;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.ViewModels.Helpers
{ 
    internal static class IssueLocationsResultsHelper
    {
        /// <summary>
        /// Returns true when Range is not a PerfectItTextRange, null included, or when IsHyperlink
        /// is not true; only a hyperlink PerfectItTextRange gives false.
        /// </summary>
        public static bool IsNotAHyperlinkRange(this PerfectIt.PowerPoint.Models.LocationModel location) => (location.Range as PerfectIt.PowerPoint.Vsto.DataTypes.PerfectItTextRange)?.IsHyperlink != true; 
    }
}
