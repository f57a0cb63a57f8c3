// Update web service stand-in: answers the SOAP 1.1 calls CurrentVersion and DownloadAddress
// (namespace http://tempuri.org/) of DownloadVersion.asmx, for any product name, with the version and
// the download address given on its command line: UpdateService.exe VERSION ADDRESS PORT.
using System.Net;
using System.Security;
using System.Text;

class UpdateService {
    static void Main(string[] a) {
        HttpListener l = new HttpListener();
        l.Prefixes.Add("http://localhost:" + a[2] + "/");
        l.Start();
        while (true) {
            HttpListenerContext c = l.GetContext();
            string m = ("" + c.Request.Headers["SOAPAction"]).Trim('"').Replace("http://tempuri.org/", "");
            byte[] b = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                + m + "Response xmlns=\"http://tempuri.org/\"><" + m + "Result>" + SecurityElement.Escape(m == "CurrentVersion" ? a[0] : a[1])
                + "</" + m + "Result></" + m + "Response></soap:Body></soap:Envelope>");
            c.Response.ContentType = "text/xml; charset=utf-8";
            c.Response.OutputStream.Write(b, 0, b.Length);
            c.Response.Close();
        }
    }
}
