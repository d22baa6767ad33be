/*
 * Calls each PKIWeb API entry point against the running service and checks the return code and the
 * reply text that comes back through the ref parameters. Each signing variant has its own test,
 * which pins the exact order of bytes in datacontent and echomsg. The last test runs a call in a
 * second AppDomain with its own config file, so that call reads a different service address while
 * this domain's settings stay as they are.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using PKIWeb;
using Xunit;

/// <summary>
/// Each API call against the signing service's stand-in, which test.sh starts at the
/// address that App.config gives.
/// </summary>
public class ServiceTests
{
    const RETURN_CODE Success = RETURN_CODE.RETURN_CODE_DO_SUCCESS, Failed = RETURN_CODE.RETURN_CODE_FAILED;
    static readonly byte[] Nonce = { 0xAA, 0xBB }, Data = { 0x12, 0x34 };

    [Fact]
    public void SignCertReturnsTheDeviceCertificateIssuedByTheCA()
    {
        // The CSR is read from the directory of the test assembly, not the working directory, so
        // device.csr must be deployed beside the tests.
        byte[] csr = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.csr"));
        byte[] deviceCert = null;
        string[] certlist = null, certvalue = null;
        string response = null;
        Assert.Equal(Success, API.pki_SignCert(csr, "A1", ref deviceCert, ref certlist, ref certvalue, ref response));
        var device = new X509Certificate2(deviceCert);
        Assert.Equal("CN=A1", device.Subject);
        // Comparing hex strings checks that the public key bytes of the issued certificate appear
        // inside the CSR, so the service kept the requested key.
        Assert.Contains(Common.getHexStringFromBytes(device.GetPublicKey()), Common.getHexStringFromBytes(csr));
        // certlist and certvalue are parallel arrays, and the value of the CA is found at the
        // index of the name "CA"; if that name is absent, IndexOf gives -1 and the indexing
        // throws.
        var ca = new X509Certificate2(Common.getByteArray(certvalue[Array.IndexOf(certlist, "CA")]));
        var chain = new X509Chain();
        chain.ChainPolicy.ExtraStore.Add(ca);
        // The CA is in no machine store, so revocation checks are off and an unknown root is
        // allowed; Build then succeeds only if the device certificate links to the CA.
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
        Assert.True(chain.Build(device));
        // Element 1 is the issuer directly above the device certificate, which proves that the
        // returned CA signed it.
        Assert.Equal(ca.Thumbprint, chain.ChainElements[1].Certificate.Thumbprint);
    }

    [Fact]
    public void SignMFGCommandSignsNonceSerialCommandSubcommand()
    {
        string response = null;
        Assert.Equal(Success, API.pki_SignMFGCommand(Nonce, new byte[] { 0x91 }, new byte[] { 0x01 }, "A1", null, ref response));
        // Trace: nonce AABB, serial A1 as hex 4131, command 91 and subcommand 01 give
        // AABB41319101; echomsg holds the command, subcommand and nonce.
        Assert.Contains("<datacontent>AABB41319101</datacontent><echomsg>9101AABB</echomsg><signature>", response);
    }

    [Fact]
    public void SignMFGCommandTimeStampSignsCommandSubcommandTimestampData()
    {
        string response = null;
        Assert.Equal(Success, API.pki_SignMFGCommandTimeStamp(new byte[] { 0x0A, 0x0B }, new byte[] { 0x91 }, new byte[] { 0x01 }, "A1", new byte[] { 0xCC }, ref response));
        // The serial is not signed here; the first array follows the command and subcommand, and
        // CC comes last.
        Assert.Contains("<datacontent>91010A0BCC</datacontent><echomsg>91010A0B</echomsg><signature>", response);
    }

    [Fact]
    public void SignMFGCommandNGASignsTheDataAsItIs()
    {
        string response = null;
        Assert.Equal(Success, API.pki_SignMFGCommand_NGA("A1", Data, ref response));
        // echomsg carries the serial as plain text, unlike the hex 4131 in the secure message
        // variant.
        Assert.Contains("<datacontent>1234</datacontent><echomsg>A1</echomsg><signature>", response);
    }

    [Fact]
    public void SignSecureMSGSignsNonceSerialCommandSubcommandData()
    {
        string response = null;
        Assert.Equal(Success, API.pki_SignSecureMSG(Nonce, new byte[] { 0x93 }, new byte[] { 0x01 }, "A1", new byte[] { 0xCC }, ref response));
        Assert.Contains("<datacontent>AABB41319301CC</datacontent><echomsg>AABB</echomsg><signature>", response);
    }

    [Fact]
    public void SecureMSGSignsTheRawMessage()
    {
        string response = null;
        Assert.Equal(Success, API.pki_SecureMSG(new byte[] { 1, 2 }, ref response));
        Assert.Contains("<datacontent>0102</datacontent>", response);
    }

    [Fact]
    public void SignSecureMSGNGASendsTheSerialAsHex()
    {
        string response = null;
        Assert.Equal(Success, API.pki_SignSecureMSG_NGA("A1", Data, ref response));
        Assert.Contains("<datacontent>1234</datacontent><echomsg>4131</echomsg><signature>", response);
    }

    [Fact]
    public void RefusedRequestFailsWithTheReply()
    {
        byte[] deviceCert = null;
        string[] certlist = null, certvalue = null;
        string response = null;
        // Three bytes are no valid CSR, so the service refuses and deviceCert stays null.
        Assert.Equal(Failed, API.pki_SignCert(new byte[] { 1, 2, 3 }, "A1", ref deviceCert, ref certlist, ref certvalue, ref response));
        Assert.StartsWith("<errorlist>", response);
        Assert.Null(deviceCert);
        Assert.Equal(Failed, API.pki_SignMFGCommand_NGA("A1", new byte[0], ref response));
        Assert.StartsWith("<errorlist>", response);
    }

    [Fact]
    public void ServiceDownIsReportedAsError()
    {
        // A calling program of its own, whose config file points at a closed port.
        string config = Path.GetTempFileName();
        File.WriteAllText(config, "<configuration><appSettings><add key=\"PKIServiceUrl\" value=\"http://127.0.0.1:1/\" /></appSettings></configuration>");
        // The new domain reads its appSettings from the temporary file, so PKIServiceUrl names
        // port 1; ApplicationBase matches, so the same assemblies load.
        AppDomain caller = AppDomain.CreateDomain("caller", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
        try
        {
            // DoCallBack needs a static method, so the results cross the domain boundary through
            // SetData and GetData.
            caller.DoCallBack(CallSecureMSG);
            Assert.Equal(Failed, caller.GetData("rc"));
            Assert.StartsWith("Error: ", (string)caller.GetData("response"));
        }
        finally
        {
            // The domain is unloaded before its config file is deleted.
            AppDomain.Unload(caller);
            File.Delete(config);
        }
    }

    static void CallSecureMSG()
    {
        string response = null;
        AppDomain.CurrentDomain.SetData("rc", API.pki_SecureMSG(new byte[] { 1, 2 }, ref response));
        AppDomain.CurrentDomain.SetData("response", response);
    }
}
