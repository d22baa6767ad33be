// Stand-in for the PKI signing web service that PKIWeb's CertService calls; it is not that
// service. Usage: PKIServiceStub <port>. It listens on http://127.0.0.1:<port>/ and answers the
// SOAP calls Signing, MFGCommandSigning and MSGSigning, reading the SecuredWebServiceHeader that
// comes with each. At its start it makes a CA key with a self-signed CA certificate and a signing
// key; none of them is stored.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;

XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", tns = "http://tempuri.org/";
using RSA caKey = RSA.Create(2048), signingKey = RSA.Create(2048);
var caRequest = new CertificateRequest("CN=PKIWeb stand-in CA", caKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
caRequest.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
using X509Certificate2 ca = caRequest.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(10));

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
listener.Start();
Console.WriteLine($"Listening on http://127.0.0.1:{args[0]}/");
while (true)
{
    HttpListenerContext context = listener.GetContext();
    string name = "Error", result;
    try
    {
        XElement envelope = XElement.Load(context.Request.InputStream);
        XElement? header = envelope.Descendants(tns + "SecuredWebServiceHeader").FirstOrDefault();
        string Field(string field) => (string?)header?.Element(tns + field) ?? "";
        XElement call = envelope.Element(soap + "Body")!.Elements().First();
        name = call.Name.LocalName;
        result = name switch
        {
            "Signing" => SignCsr(Hex((string?)call.Element(tns + "csr")), Field("DeviceSerialNumber")),
            "MFGCommandSigning" or "MSGSigning" => SignData(Field("DataContent"), Field("EchoMsg")),
            _ => throw new NotSupportedException("Unknown call " + name + "."),
        };
    }
    catch (Exception ex)
    {
        result = new XElement("errorlist", new XElement("error", ex.Message)).ToString(SaveOptions.DisableFormatting);
    }
    var reply = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
        new XElement(soap + "Body", new XElement(tns + (name + "Response"), new XElement(tns + (name + "Result"), result))));
    byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting));
    context.Response.ContentType = "text/xml; charset=utf-8";
    context.Response.OutputStream.Write(bytes);
    context.Response.Close();
}

// Issues a certificate for the request's subject and public key, signed by the CA, and replies
// with it under the device's serial number, followed by the CA certificate.
string SignCsr(byte[] csr, string serialNumber)
{
    CertificateRequest request = CertificateRequest.LoadSigningRequest(csr, HashAlgorithmName.SHA256, CertificateRequestLoadOptions.Default, RSASignaturePadding.Pkcs1);
    byte[] certSerial = RandomNumberGenerator.GetBytes(8);
    certSerial[0] &= 0x7F;
    using X509Certificate2 device = request.Create(ca, DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1), certSerial);
    return new XElement("certificates", Certificate(serialNumber, device), Certificate("CA", ca)).ToString(SaveOptions.DisableFormatting);
}

XElement Certificate(string name, X509Certificate2 cert) =>
    new XElement("certificate", new XElement("name", name), new XElement("value", Convert.ToHexString(cert.RawData)));

// Signs the header's DataContent with the signing key (RSA, SHA-256).
string SignData(string dataContent, string echoMsg)
{
    byte[] signature = signingKey.SignData(Hex(dataContent), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
    return new XElement("signedmessage", new XElement("datacontent", dataContent), new XElement("echomsg", echoMsg),
        new XElement("signature", Convert.ToHexString(signature))).ToString(SaveOptions.DisableFormatting);
}

static byte[] Hex(string? hex)
{
    byte[] data = Convert.FromHexString(hex ?? "");
    return data.Length != 0 ? data : throw new FormatException("The request holds no data.");
}
