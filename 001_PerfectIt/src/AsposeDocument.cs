/*
 * Converts a Word interop document into an Aspose.Words document by reading its Open XML text, and
 * falls back to loading a local copy of the document's file when that text cannot be read.
 * ToAsposeDocument tries the document range's WordOpenXML and then the whole document's
 * WordOpenXML. It calls ToAsposeDocumentFromFile only after both of those throw, and that method
 * uses CopyFromLocalOrWeb to fetch the file from disk or over HTTP. Failures on the file route are
 * logged or shown in a message box and then rethrown, so they surface as exceptions rather than as
 * a Failure value.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Interop.Word;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Properties;
using PerfectIt.UI.Winforms;
using PerfectIt.Utilities;
using System;
using System.IO;
using System.Windows.Forms;

namespace PerfectIt
{
    public static class AsposeDocument
    {
        public static Either<Failure, Aspose.Words.Document> ToAsposeDocument(this Document document)
        {
            var logger = Word.Configuration.SingletonServices.Logger;

            string wordOpenXML;
            try
            {
                wordOpenXML = document.Range().WordOpenXML;
            }
            catch (Exception ex)
            {
                logger.LogDebug("Get OOXML",
                    new
                    {
                        Description = "Failed getting document.Range().WordOpenXML",
                        Exception = ex
                    });
                try
                {
                    wordOpenXML = document.WordOpenXML;
                }
                catch (Exception ex2)
                {
                    logger.LogDebug("Get OOXML",
                        new
                        {
                            Description = "Failed getting document.WordOpenXML",
                            Exception = ex2
                        });
                    return document.ToAsposeDocumentFromFile();
                }
            }
            
            // The XML string is re-encoded as UTF-8 bytes so Aspose can load it from a stream; the
            // resulting document converts implicitly to the success side of the Either.
            var streamWithOOXML = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(wordOpenXML));
            var doc = new Aspose.Words.Document(streamWithOOXML);
            return doc;            
        }






        public static Either<Failure, string> CopyFromLocalOrWeb(string source, string destination)
        {
            // Any source beginning with "http", which also covers https, is treated as a URL;
            // everything else is copied as a local path, overwriting an existing destination.
            if (!source.StartsWith("http"))
            {
                File.Copy(source, destination, true);
            }
            else
            {
                try
                {
                    // Need to copy online file to computer
                    using (var wclient = new System.Net.WebClient())
                    {
                        // Clears any earlier copy at the destination before the download writes
                        // there.
                        File.Delete(destination);
                        wclient.DownloadFile(source, destination);
                    }
                }
                catch
                {
                    var cantProcessDocument = StringResource.cant_process_document;
                    MessageBox.Show(StringResource.cant_process_network_file, cantProcessDocument, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw;
                }
            }
            return destination;
        }

        public static Either<Failure, Aspose.Words.Document> ToAsposeDocumentFromFile(this Document document)
        {
            var logger = Word.Configuration.SingletonServices.Logger;
            // The local copy keeps the original file name inside the configured local folder, so
            // two documents with the same name map to the same destination path.
            var origialPath = Path.Combine(document.Path, document.Name);
            var destination = Path.Combine(Word.Configuration.SingletonServices.LocalFolder, document.Name);
            logger.LogDebug("Aspose File Copy",
                new
                {
                    Description = "Copying document",
                    Source = origialPath.EscapeFilename(),
                    Destination = destination
                });
            try
            {
                try
                {
                    CopyFromLocalOrWeb(origialPath, destination);
                    var doc = new Aspose.Words.Document(destination);
                    return doc;
                }
                catch (Aspose.Words.IncorrectPasswordException)
                {
                    // A password-protected file is reported to the user with a hint to save it
                    // elsewhere and is not logged as fatal, because this catch is matched before
                    // the general one below.
                    var cantProcessDocument = StringResource.cant_process_document;
                    MessageBox.Show(StringResource.cant_process_save_to_different_location, cantProcessDocument, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    throw;
                }
                catch (Exception ex)
                {
                    logger.LogFatal("Aspose File Copy",
                        new
                        {
                            Source = origialPath,
                            Destination = destination,
                            Exception = ex
                        });
                    throw;
                }
            }
            finally
            {
                try
                {
                    // The temporary copy is removed whether loading succeeded or threw; a failed
                    // delete is only logged, so it never replaces the exception already being
                    // rethrown.
                    File.Delete(destination);
                }
                catch ( Exception ex)
                {
                    logger.LogError("Aspose File Copy",
                        ex);
                }
            }

        }
    }
}
