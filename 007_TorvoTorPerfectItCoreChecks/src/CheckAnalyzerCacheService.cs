using System;
using System.Linq;
using System.Reflection;
using TorvoTor.Logging;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Spelling;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks
{
  /// <summary>
  /// Service for obtaining a check analyzer.
  /// </summary>
  public class CheckAnalyzerCacheService : ICheckAnalyzerProvider
  {
    static LoggerAdapter TRACER = LogManagerAdapter.GetLogger( typeof( CheckAnalyzerCacheService ) );
    /// <summary>
    /// Replaced, never mutated, since the map is immutable; concurrent extension requests can
    /// overwrite each other's additions.
    /// </summary>
    Map<CheckType, ICheckAnalyzer> cachedAnalyzers;

    /// <summary>
    /// Initializes the service and builds the analyzer cache.
    /// </summary>
    /// <param name="logger"><see cref="ILoggerService"/> instance.</param>
    /// <param name="spellingService"><see cref="ISpellingService"/> instance used for speller based checks.</param>
    /// <param name="featuresService">Configuration <see cref="IFeaturesService"/> for the current super operation.</param>
    /// <param name="sectionsService">Checks <see cref="ISectionsService"/> for the current super operation.</param>
    /// <param name="fixService">Fixes <see cref="IFixService"/> for the current super operation.</param>
    public CheckAnalyzerCacheService( ILoggerService logger, ISpellingService spellingService, IFeaturesService featuresService, ISectionsService sectionsService, IFixService fixService )
    {
      using( var trace = TRACER.TraceMethodEnterLeave( logger, spellingService, featuresService, sectionsService, fixService ) )
      {
        cachedAnalyzers = buildAnalyzerCache( logger, spellingService, featuresService, sectionsService, fixService );
      }
    }

    /// <summary>
    /// Get the check analyzer corresponding to the provided <see cref="CheckType"/> identifier.
    /// </summary>
    /// <param name="checkType"><see cref="CheckType"/> being requested.</param>
    /// <returns>A <see cref="ICheckAnalyzer"/> implementation corresponding to the provided <see cref="CheckType"/> identifier.</returns>
    public Option<ICheckAnalyzer> GetCheckAnalyzer( CheckType checkType )
    {
      using( var trace = TRACER.TraceMethodEnterLeave( checkType ) )
      {
        // Falls back to building an extension analyzer when the check type has no analyzer of its
        // own.
        return cachedAnalyzers.Find( checkType )
          .Match( Some, () => addExtensionIfDefined( checkType ) );
      }
    }

    /// <summary>
    /// Resolves only one level: the parent itself must already be in the cache, since a grandparent
    /// is never consulted.
    /// </summary>
    Option<ICheckAnalyzer> addExtensionIfDefined( CheckType checkType )
    {
      return checkType.ParentId
        .Bind( CheckTypes.GetById )
        .Bind( parentCheckType => cachedAnalyzers.Find( parentCheckType ) )
        .Bind( baseAnalyzer => {
          // A derived check type is cached on first request, so later lookups hit the map
          // directly. If the parent id is absent, unknown, or has no cached analyzer, nothing is
          // added and None is returned.
          cachedAnalyzers = cachedAnalyzers.Add( checkType, new ExtensionAnalyzer( checkType, baseAnalyzer ) );           

          return cachedAnalyzers.Find( checkType );
        } );
    }
    
    Map<CheckType, ICheckAnalyzer> buildAnalyzerCache(
      ILoggerService logger,
      ISpellingService spellingService,
      IFeaturesService featuresService,
      ISectionsService sectionsService,
      IFixService fixService )
    {
      // Only loaded assemblies whose full name contains "PerfectIt." are scanned, and only
      // concrete or abstract non-interface types implementing ICheckAnalyzer. A type without the
      // exact five-parameter constructor is skipped rather than failing. Two analyzers reporting
      // the same CheckType make the Map constructor throw.
      return new Map<CheckType, ICheckAnalyzer>( AppDomain.CurrentDomain.GetAssemblies()
        .Where( a => a.FullName.Contains( "PerfectIt." ) )
        .SelectMany( a => a.GetTypes() )
        .Where( t => typeof( ICheckAnalyzer ).IsAssignableFrom( t ) && !t.IsInterface )
        .Map( analyzerType =>
          ( type: analyzerType, constructor: analyzerType.GetConstructor( new[] {
            typeof( ILoggerService ), typeof( ISpellingService ), typeof( IFeaturesService ), typeof( ISectionsService ), typeof( IFixService )
          } ) )
        )
        .Bind( analyzerType => createInstance( logger, spellingService, featuresService, sectionsService, fixService, analyzerType.type, analyzerType.constructor ) )
        .Map( analyzer => ( analyzer.CheckType, analyzer ) ) );
    }
    
    /// <summary>
    /// The 'as' cast yields null for an instance that is not an ICheckAnalyzer, and Some rejects
    /// null, so the result must be an analyzer.
    /// </summary>
    static Option<ICheckAnalyzer> createInstance( ILoggerService logger, ISpellingService spellingService, IFeaturesService featuresService, ISectionsService sectionsService, IFixService fixService, Type analyzerType, ConstructorInfo constructor ) =>
      constructor != null ?
        Some( constructor.Invoke( new object[] { logger, spellingService, featuresService, sectionsService, fixService } ) as ICheckAnalyzer ) :
        None;
  }
}
