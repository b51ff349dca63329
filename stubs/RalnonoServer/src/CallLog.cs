// A plain stand-in of the RALNONO server's web services for the Server API's Bridge: one log line per call, to stdout and to the log file.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml;

namespace RalnonoServer
{
    /// <summary>
    /// Writes "time contract.operation user=… name=value …"; data contracts are written as the
    /// DataContractSerializer writes them, on one line.
    /// </summary>
    public static class CallLog
    {
        private static readonly object Gate = new object();

        public static string FilePath { get; set; }

        public static void Write(params object[] namesAndValues)
        {
            var context = OperationContext.Current;
            var action = context?.IncomingMessageHeaders.Action ?? "";
            var line = new StringBuilder(DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
            line.Append(' ').Append(action.Replace("http://tempuri.org/", "").Replace('/', '.'));
            var user = context == null ? null : Header(context, "username");
            if (user != null)
            {
                line.Append(" user=").Append(user);
            }
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                line.Append(' ').Append(namesAndValues[i]).Append('=').Append(Format(namesAndValues[i + 1]));
            }
            Append(line.ToString());
        }

        public static void Append(string line)
        {
            lock (Gate)
            {
                Console.WriteLine(line);
                if (FilePath != null)
                {
                    File.AppendAllText(FilePath, line + Environment.NewLine);
                }
            }
        }

        // The Bridge names the API user in its audit headers (namespace "RALNONO").
        private static string Header(OperationContext context, string name)
        {
            int index = context.IncomingMessageHeaders.FindHeader(name, "RALNONO");
            return index < 0 ? null : context.IncomingMessageHeaders.GetHeader<string>(index);
        }

        private static string Format(object value)
        {
            if (value == null)
            {
                return "null";
            }
            if (value is DateTime dateTime)
            {
                return dateTime.ToString("o");
            }
            if (IsPlain(value.GetType()))
            {
                return value.ToString().Replace("\r", "\\r").Replace("\n", "\\n");
            }
            if (value is IEnumerable items && IsPlain(ElementType(value.GetType())))
            {
                return "[" + string.Join(",", items.Cast<object>().Select(Format)) + "]";
            }
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new DataContractSerializer(value.GetType()).WriteObject(writer, value);
            }
            // Line breaks in the data are written as character references, to keep one line.
            return text.ToString().Replace("\r", "&#xD;").Replace("\n", "&#xA;");
        }

        private static bool IsPlain(Type type)
        {
            return type != null && (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Guid) || type == typeof(DateTime));
        }

        private static Type ElementType(Type type)
        {
            if (type.IsArray)
            {
                return type.GetElementType();
            }
            return type.IsGenericType ? type.GetGenericArguments()[0] : null;
        }
    }
}
