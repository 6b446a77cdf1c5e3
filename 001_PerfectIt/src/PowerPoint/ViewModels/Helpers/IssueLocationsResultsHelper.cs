using Ardalis.GuardClauses;
using PerfectIt.PowerPoint.DataTypes;
using PerfectIt.PowerPoint.ViewModels.Interfaces;
using PerfectIt.PowerPoint.Interop.Interfaces;
using PerfectIt.PowerPoint.Interop.Vsto.Extensions;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using static LanguageExt.Prelude;
using System;
using LanguageExt;
using PerfectIt.PowerPoint.Models.Shapes;
using ReactiveUI;
using LanguageExt.UnsafeValueAccess;
using PerfectIt.PowerPoint.Models.DataTypes;
using PerfectIt.PowerPoint.Vsto.Controls;
using Constants = PerfectIt.PowerPoint.DataTypes.Constants;
using PerfectIt.PowerPoint.ViewModels.Collections;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.ViewModels.Helpers
{ 
    internal static class IssueLocationsResultsHelper
    {
        /// <summary>
        /// Ranges that are not PerfectItTextRange, and a null Range, count as not a hyperlink,
        /// because the null-conditional yields null and null != true. Only a PerfectItTextRange
        /// whose IsHyperlink is true returns false.
        /// </summary>
        public static bool IsNotAHyperlinkRange(PerfectIt.PowerPoint.Models.LocationModel location) => (location.Range as PerfectIt.PowerPoint.Vsto.DataTypes.PerfectItTextRange)?.IsHyperlink != true; 
    }
}
