using System;
using System.IO;
using PKIWeb;

/// <summary>
/// Signs a device's CSR (DER) and a manufacturing command through the signing service that
/// App.config names, and prints each return code and reply. Usage: Example.exe device.csr serial
/// </summary>
public class Example
{
    public static void Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.WriteLine("Usage: mono Example.exe <csr.der> <serial number>");
            return;
        }
        byte[] deviceCert = null;
        string[] certlist = null, certvalue = null;
        string response = null;
        RETURN_CODE rc = API.pki_SignCert(File.ReadAllBytes(args[0]), args[1], ref deviceCert, ref certlist, ref certvalue, ref response);
        Console.WriteLine("pki_SignCert: " + rc + " " + response);
        if (deviceCert != null)
        {
            Console.WriteLine("-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(deviceCert, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----");
        }

        rc = API.pki_SignMFGCommand(new byte[] { 0x12, 0x34, 0x56, 0x78 }, new byte[] { 0x91 }, new byte[] { 0x01 }, args[1], null, ref response);
        Console.WriteLine("pki_SignMFGCommand: " + rc + " " + response);
    }
}
