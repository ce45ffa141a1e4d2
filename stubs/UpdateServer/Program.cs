// Stand-in for the update web service (SOAP, contract SelravelUpdateSoap) that 006's SearchUpdates
// asks for an exam's files through JUpdates/Reference.cs; the real server can't be had here.
// It answers GetFilesInformation with the files of the exam, kept in <folder>/<idLanguage>/<idExam>/
// (sRoot: the folder's name, sPath: the file's subfolder in the folder, sCheckSum: the file's MD5
// in hex, sURL: where this server serves it) and serves those files by GET.
//   UpdateServer.exe <folder> [http://localhost:8487/]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace UpdateServer
{
    public static class Program
    {
        private const string Ns = "http://updates.example/WS/";

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: UpdateServer.exe <folder> [http://localhost:8487/]");
                return 1;
            }
            Start(args[0], args.Length > 1 ? args[1] : "http://localhost:8487/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>
        /// Serves the folder at the prefix (which ends in a slash) until the listener is stopped.
        /// </summary>
        public static HttpListener Start(string folder, string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            var thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    using (context.Response)
                    {
                        Answer(context, Path.GetFullPath(folder), prefix);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string folder, string prefix)
        {
            string sRoot = Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar));
            if (context.Request.HttpMethod == "GET")
            {
                // <prefix><sRoot>/<sPath>/<sFileName>
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.Substring(new Uri(prefix).AbsolutePath.Length));
                string file = relative.StartsWith(sRoot + "/") ? Path.Combine(folder, relative.Substring(sRoot.Length + 1)) : null;
                if (file == null || !File.Exists(file))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                byte[] content = File.ReadAllBytes(file);
                context.Response.ContentType = "application/octet-stream";
                context.Response.OutputStream.Write(content, 0, content.Length);
                return;
            }

            XElement request = XDocument.Load(context.Request.InputStream).Descendants(XName.Get("GetFilesInformation", Ns)).FirstOrDefault();
            if (request == null)
            {
                context.Response.StatusCode = 400;
                return;
            }
            string idLanguage = (string)request.Element(XName.Get("idLanguage", Ns)), idExam = (string)request.Element(XName.Get("idExam", Ns));
            Console.WriteLine("GetFilesInformation idLanguage={0} idExam={1}", idLanguage, idExam);

            XNamespace ns = Ns;
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            string exam = Path.Combine(folder, idLanguage, idExam);
            var files = Directory.Exists(exam) ? Directory.GetFiles(exam, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal).ToArray() : new string[0];
            var result = new XElement(ns + "GetFilesInformationResult", files.Select((file, i) =>
            {
                string sPath = Path.GetDirectoryName(file.Substring(folder.Length + 1));
                string sFileName = Path.GetFileName(file);
                string sURL = prefix + Uri.EscapeUriString(sRoot + "/" + (sPath.Length == 0 ? "" : sPath.Replace(Path.DirectorySeparatorChar, '/') + "/") + sFileName);
                // The members in the order of WSExerciseFile's data contract.
                return new XElement(ns + "WSExerciseFile",
                    new XElement(ns + "FileTypeId", 0),
                    new XElement(ns + "FileId", i + 1),
                    new XElement(ns + "sRoot", sRoot),
                    new XElement(ns + "sPath", sPath),
                    new XElement(ns + "sFileName", sFileName),
                    new XElement(ns + "sCheckSum", CalculateMD5(file)),
                    new XElement(ns + "dUTCDate", XmlConvert.ToString(File.GetLastWriteTimeUtc(file), XmlDateTimeSerializationMode.Utc)),
                    new XElement(ns + "sURL", sURL));
            }));
            var envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap),
                new XElement(soap + "Body", new XElement(ns + "GetFilesInformationResponse", result)));
            byte[] answer = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
        }

        private static string CalculateMD5(string file)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(file))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
