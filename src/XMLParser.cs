/*
 * Pulls name and value pairs out of an XML string into string arrays passed by reference. Each
 * method loads the text into an XmlDocument with external resolution turned off, and collects
 * every element that has the given tag name. It resizes the output arrays to the match count and
 * returns true only when at least one element matched. Load errors and element shapes without the
 * expected children throw to the caller.
 */
using System;
using System.Xml;

namespace PKIWeb
{
    public class XMLParser
    {
        /// <summary>
        /// Like ParseXMLString, but every name and value is also uppercased. The serialnum argument
        /// plays no part in the result.
        /// </summary>
        public bool ParseXMLStringToByte(
            string XMLstring,
            string serialnum,
            string tagname,
            ref string[] certlist,
            ref string[] valuelist)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external DTDs or entities named in the
            // text.
            xmlDoc.XmlResolver = null;
            XmlNodeList xnl;
            int ii = 0;

            xmlDoc.LoadXml(XMLstring);

            xnl = xmlDoc.GetElementsByTagName(tagname);
            int keyCount = xnl.Count;
            // Both arrays end up exactly as long as the number of matching elements, so a reply
            // with no matches leaves them empty.
            Array.Resize<string>(ref certlist, keyCount);
            Array.Resize<string>(ref valuelist, keyCount);
            for (ii = 0; ii <= xnl.Count - 1; ii++)
            {
                // The first child node supplies the name and the second the value. An element with
                // fewer than two child nodes throws NullReferenceException.
                certlist[ii] = xnl[ii].ChildNodes.Item(0).InnerText.Trim().ToUpper();
                valuelist[ii] = xnl[ii].ChildNodes.Item(1).InnerText.Trim().ToUpper();
            }

            // The return value only reports whether any element matched, not whether its values
            // are non-empty.
            if (certlist.Length != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// For each element named tagname, stores its first child's trimmed text in fieldlist and
        /// its second child's in valuelist, at the same index.
        /// </summary>
        public bool ParseXMLString(
            string XMLstring,
            string tagname,
            ref string[] fieldlist,
            ref string[] valuelist)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            XmlNodeList xnl;
            int ii = 0;

            xmlDoc.LoadXml(XMLstring);

            xnl = xmlDoc.GetElementsByTagName(tagname);
            int keyCount = xnl.Count;
            Array.Resize<string>(ref fieldlist, keyCount);
            Array.Resize<string>(ref valuelist, keyCount);
            for (ii = 0; ii <= xnl.Count - 1; ii++)
            {
                // Text is trimmed but its case is kept, which pki_SignCert relies on for its exact
                // serial number match.
                fieldlist[ii] = xnl[ii].ChildNodes.Item(0).InnerText.Trim();
                valuelist[ii] = xnl[ii].ChildNodes.Item(1).InnerText.Trim();
            }

            if (fieldlist.Length != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Collects the inner markup of each element named tagname into valuelist. fieldlist is
        /// accepted but never assigned.
        /// </summary>
        public bool ParseXMLElement(
            string XMLstring,
            string tagname,
            ref string[] fieldlist,
            ref string[] valuelist)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;


            doc.LoadXml(XMLstring);
            XmlNodeList nodes = doc.GetElementsByTagName(tagname);
            int keyCount = nodes.Count;
            Array.Resize<string>(ref valuelist, keyCount);

            for (int i = 0; i < nodes.Count; i++)
            {
                // InnerXml keeps child tags and whitespace as written, so values are not trimmed.
                // Each value is also echoed to the console.
                valuelist[i] = nodes[i].InnerXml;
                Console.WriteLine(nodes[i].InnerXml);
            }

            if (valuelist.Length != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
