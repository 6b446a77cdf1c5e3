namespace PerfectIt;

using System.IO;
using System.Net;
using System.Text;

using PerfectIt.Configuration;

public static class AsposeDocument
{
  private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger
    = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(AsposeDocument));

  /// <summary>
  /// Extension method on Word.Document, to convert the documents WordOpenXML to a MemoryStream
  /// and then create a Aspose.Words.Document to return
  /// </summary>
  public static LanguageExt.Either<TorvoTor.DataTypes.Failure, Aspose.Words.Document> ToAsposeDocument(this Microsoft.Office.Interop.Word.Document document)
  {
    string wordOpenXml;

    try
    {
      // Range takes its start and end by ref, so each Type.Missing needs its own variable; both
      // missing selects the whole document.
      object missing = System.Type.Missing;
      object missing2 = System.Type.Missing;

      wordOpenXml = document.Range(ref missing, ref missing2).WordOpenXML;
    }
    catch
    {
      try
      {
        wordOpenXml = document.WordOpenXML;
      }
      catch
      {
        // Last resort: load the saved file instead of the in-memory XML.
        return ToAsposeDocumentFromFile(document);
      }
    }

    // The XML string is encoded to UTF-8 bytes so Aspose can load it from a stream.
    var stream = new MemoryStream(Encoding.UTF8.GetBytes(wordOpenXml));

    var asposeDocument = new Aspose.Words.Document(stream);

    return asposeDocument;
  }

  /// <summary>
  /// Copy a file from source location to the destination
  /// </summary>
  public static LanguageExt.Either<TorvoTor.DataTypes.Failure, string> CopyFromLocalOrWeb(string source, string destination)
  {
    LanguageExt.Either<TorvoTor.DataTypes.Failure, string> result;

    // Anything else is treated as a file path and overwrites the destination.
    if (!source.StartsWith("https://"))
    {
      File.Copy(source, destination, true);

      result = destination;
    }
    else
    {
      try
      {
        using var webClient = new WebClient();
        File.Delete(destination);

        webClient.DownloadFile(source, destination);

        result = destination;
      }
      catch
      {
        // The user sees the message, then the caller still gets the exception.
        var _result = System.Windows.Forms.MessageBox.Show(Localized.CannotDownload);

        throw;
      }
    }
    return result;
  }

  /// <summary>
  /// Extension method on Word.Document, to convert the underlying document to
  /// an Aspose Document object
  /// </summary>
  public static LanguageExt.Either<TorvoTor.DataTypes.Failure, Aspose.Words.Document> ToAsposeDocumentFromFile(this Microsoft.Office.Interop.Word.Document document)
  {
    var log = PerfectIt.Configuration.SingletonServices.Logger;

    var documentFileName = Path.Combine(document.Path, document.Name);
    var localFileName = Path.Combine(PerfectIt.Configuration.SingletonServices.LocalFolder, document.Name);

    log.LogDebug(() => $"ToAsposeDocumentFromFile called for {documentFileName}, localFilename {localFileName}");

    Aspose.Words.Document asposeDocument;
    try
    {
      // The returned value is ignored; failures arrive as exceptions.
      CopyFromLocalOrWeb(documentFileName, localFileName);

      asposeDocument = new Aspose.Words.Document(localFileName);
    }
    catch (Aspose.Words.IncorrectPasswordException)
    {
      var _result = System.Windows.Forms.MessageBox.Show(Localized.IncorrectPasswordException);

      throw;
    }
    catch (System.Exception ex)
    {
      log.LogFatal(() => $"Exception on ToAsposeDocumentFromFile, {documentFileName} local {localFileName}", ex);
      throw;
    }
    finally
    {
      // Runs on success and failure; a failed delete is only logged, so it cannot replace the load
      // result or exception.
      try
      {
        File.Delete(localFileName);
      }
      catch (System.Exception ex)
      {
        log.LogError(ex);
      }
    }

    return asposeDocument;
  }
}
