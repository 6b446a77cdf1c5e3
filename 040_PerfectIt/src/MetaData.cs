/*
 * Strips metadata from a Word document passed to the constructor: built-in properties are blanked,
 * saved versions are removed, and custom properties are deleted. Each method works on docTesting
 * through COM interop and tolerates failures on single items, so one entry that cannot be changed
 * does not stop the rest. The three calls do not depend on each other and can be made in any order
 * once docTesting is set.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;

namespace PerfectIt
{
  public class MetaData
  {
    public MetaData(Document docToTest)
    {
      Logger.TraceEnter(docToTest);
      long __traceStartTime = Stopwatch.GetTimestamp();
      try
      {
        docTesting = docToTest;
      }
      catch (Exception ex)
      {
        Logger.TraceThrow(ex);
        throw;
      }
      finally
      {
        Logger.TraceLeave(__traceStartTime);
      }
    }


    private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(MetaData));

    public Microsoft.Office.Interop.Word.Application WordApp;

    public Microsoft.Office.Interop.Word.Document docTesting;

    public delegate void UpdateFormHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);

    public event UpdateFormHandler UpdateForm;

    public void DeleteProperties()
    {
      Logger.TraceEnter();
      long __traceStartTime = Stopwatch.GetTimestamp();
      try
      {

        DocumentProperties myDocumentProperties = null;

        // delete the document properties                        
        myDocumentProperties = docTesting.BuiltInDocumentProperties as DocumentProperties;

        // clear all properties
        foreach (DocumentProperty currentProperty in myDocumentProperties)
        {
          try
          {
            // Assigning null clears a built-in property; a property that rejects the assignment
            // raises an exception, which is swallowed so the loop goes on to the next one.
            currentProperty.Value = null;
          }
          catch
          {
            ;
          }
        }

        // Releasing the COM wrapper drops the runtime's reference to the properties collection
        // once clearing is done.
        if (myDocumentProperties != null)
          Marshal.ReleaseComObject(myDocumentProperties);
      }
      catch (Exception ex)
      {
        Logger.TraceThrow(ex);
        throw;
      }
      finally
      {
        Logger.TraceLeave(__traceStartTime);
      }
    }

    public void DeleteOldVersions()
    {
      Logger.TraceEnter();
      long __traceStartTime = Stopwatch.GetTimestamp();

      try
      {
        // Nothing is deleted unless there is at least one saved version.
        if (docTesting.Versions.Count > 0)
        {
          do
          {
            try
            {
              // Word collections are 1-based, so index 1 is the first remaining version; each
              // delete shrinks the collection and moves the next version into that slot.
              docTesting.Versions[1].Delete();
            }
            catch
            {
              // Without this break, a version that cannot be deleted would leave Count unchanged
              // and the loop would never end; any versions after it stay in the document.
              break;
            }
          }
          while (docTesting.Versions.Count > 0);
        }
      }
      catch (Exception ex)
      {
        Logger.TraceThrow(ex);
        throw;
      }
      finally
      {
        Logger.TraceLeave(__traceStartTime);
      }
    }

    public void DeleteCustomProperties()
    {
      Logger.TraceEnter();
      long __traceStartTime = Stopwatch.GetTimestamp();
      try
      {

        DocumentProperties myDocumentProperties;

        // delete the document properties                        
        myDocumentProperties = null;

        myDocumentProperties = docTesting.CustomDocumentProperties as DocumentProperties;
        // Custom properties are deleted, last first, since the collection shifts after each delete.
        for (int i = myDocumentProperties.Count; i >= 1; i--)
        {
          try
          {
            // Example: with three custom properties, items 3, 2 and 1 are deleted in that order; a
            // failed delete is traced but not rethrown, so the remaining items are still tried.
            myDocumentProperties[i].Delete();
          }
          catch (Exception ex)
          {
            Logger.TraceThrow(ex);
          }

        }
      }
      catch (Exception ex)
      {
        Logger.TraceThrow(ex);
        throw;
      }
      finally
      {
        Logger.TraceLeave(__traceStartTime);
      }
    }
  }
}
