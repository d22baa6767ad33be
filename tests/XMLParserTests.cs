/*
 * Feeds one fixed two-certificate reply through XMLParser's three parse methods. The tests check
 * that names and values come back in document order, how case is handled, what happens when no
 * element matches, and that malformed XML throws.
 */
using System.Xml;
using PKIWeb;
using Xunit;

public class XMLParserTests
{
    const string Reply = "<certificates><certificate><name>a1</name><value>0a0b</value></certificate>"
        + "<certificate><name>CA</name><value>0C0D</value></certificate></certificates>";

    [Fact]
    public void ParseXMLStringKeepsNamesAndValuesInOrder()
    {
        // The arrays start with 10 slots, but the assertions expect exactly two entries. So the
        // parser swaps in new arrays sized to the matches rather than filling these.
        string[] names = new string[10], values = new string[10];
        Assert.True(new XMLParser().ParseXMLString(Reply, "certificate", ref names, ref values));
        Assert.Equal(new[] { "a1", "CA" }, names);
        Assert.Equal(new[] { "0a0b", "0C0D" }, values);
    }

    [Fact]
    public void ParseXMLStringToByteUpperCases()
    {
        string[] names = null, values = null;
        // Both names and values come back uppercased: "a1" becomes "A1" and "0a0b" becomes "0A0B".
        Assert.True(new XMLParser().ParseXMLStringToByte(Reply, "a1", "certificate", ref names, ref values));
        Assert.Equal(new[] { "A1", "CA" }, names);
        Assert.Equal(new[] { "0A0B", "0C0D" }, values);
    }

    [Fact]
    public void ParseXMLElementGivesInnerXml()
    {
        string[] names = null, values = null;
        // Each value is the inner XML of a matched name element, so "a1" and "CA".
        Assert.True(new XMLParser().ParseXMLElement(Reply, "name", ref names, ref values));
        Assert.Equal(new[] { "a1", "CA" }, values);
    }

    [Fact]
    public void NoMatchingElementGivesFalse()
    {
        string[] names = new string[10], values = new string[10];
        // No match returns false and leaves names empty, even though it held 10 slots before.
        Assert.False(new XMLParser().ParseXMLString(Reply, "signature", ref names, ref values));
        Assert.Empty(names);
        Assert.False(new XMLParser().ParseXMLElement(Reply, "signature", ref names, ref values));
    }

    [Fact]
    public void MalformedReplyThrows()
    {
        string[] names = null, values = null;
        // Malformed input throws XmlException instead of returning false.
        Assert.Throws<XmlException>(() => new XMLParser().ParseXMLString("<certificate>", "certificate", ref names, ref values));
    }
}
