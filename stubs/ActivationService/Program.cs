// Stand-in for the licence activation web service, which cannot be had here: it answers the
// client's SOAP RequestActivate on the address that the program's "ActivationServiceUrl" setting
// names, and, as a licence server's stand-in, it always refuses the activation.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace ActivationService
{
    public static class Program
    {
        /// <summary>
        /// args[0]: the program's config file (DemoForm.exe.config), whose setting gives the address.
        /// </summary>
        public static void Main(string[] args)
        {
            string url = XDocument.Load(args[0]).Descendants("add")
                .First(a => (string)a.Attribute("key") == "ActivationServiceUrl").Attribute("value").Value;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            Console.WriteLine("Activation service stand-in listening at " + url);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                context.Response.Close();
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            XDocument request;
            using (StreamReader reader = new StreamReader(context.Request.InputStream))
            {
                request = XDocument.Parse(reader.ReadToEnd());
            }
            string licenseNo = Value(request, "licenseNo");
            string machineCode = Value(request, "machineCode");
            string answer = String.Format("Activation refused: licence {0} cannot be activated on machine {1} by this server.", licenseNo, machineCode);
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<RequestActivateResponse xmlns=\"http://tempuri.org/\"><RequestActivateResult>"
                + SecurityElement.Escape(answer)
                + "</RequestActivateResult></RequestActivateResponse></soap:Body></soap:Envelope>";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private static string Value(XDocument request, string name)
        {
            XElement element = request.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            return element == null ? "" : element.Value;
        }
    }
}
