/*
 * Checks how API calls fail on a command byte they refuse or an empty or null request, using only
 * return codes and the response text. No test here starts the signing service.
 */
using PKIWeb;
using Xunit;

public class EarlyFailureTests
{
    [Fact]
    public void WrongCommandByteIsRefusedBeforeTheServiceIsCalled()
    {
        string response = null;
        // When the command is refused, the response ends with the command bytes in uppercase hex.
        // { 0x93 } gives "93", and the two-byte { 0x91, 0x00 } gives "9100".
        Assert.Equal(RETURN_CODE.RETURN_CODE_FAILED, API.pki_SignMFGCommand(new byte[] { 0xAA }, new byte[] { 0x93 }, new byte[] { 1 }, "A1", null, ref response));
        Assert.Equal("Invalid MFG Command.93", response);
        Assert.Equal(RETURN_CODE.RETURN_CODE_FAILED, API.pki_SignMFGCommandTimeStamp(new byte[] { 0xAA }, new byte[] { 0x91, 0x00 }, new byte[] { 1 }, "A1", null, ref response));
        Assert.Equal("Invalid MFG Command.9100", response);
        Assert.Equal(RETURN_CODE.RETURN_CODE_FAILED, API.pki_SignSecureMSG(new byte[] { 0xAA }, new byte[] { 0x91 }, new byte[] { 1 }, "A1", null, ref response));
        Assert.Equal("Invalid Secure MSG Command.91", response);
    }

    [Fact]
    public void EmptyRequestFailsWithoutResponse()
    {
        string response = null;
        byte[] cert = null;
        string[] names = null, values = null;
        Assert.Equal(RETURN_CODE.RETURN_CODE_FAILED, API.pki_SignCert(new byte[0], "A1", ref cert, ref names, ref values, ref response));
        // An empty request fails and leaves the response null, which the next assertion checks.
        Assert.Equal(RETURN_CODE.RETURN_CODE_FAILED, API.pki_SecureMSG(new byte[0], ref response));
        Assert.Null(response);
    }

    [Fact]
    public void NullRequestIsReportedAsError()
    {
        string response = null;
        // A null request also fails, but unlike an empty one it puts text in the response,
        // starting with "Error: ".
        Assert.Equal(RETURN_CODE.RETURN_CODE_FAILED, API.pki_SecureMSG(null, ref response));
        Assert.StartsWith("Error: ", response);
    }
}
