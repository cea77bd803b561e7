/*
 * Finds text under XPath-selected nodes of a loaded XmlDocument, giving an empty string when
 * nothing matches.
 */
using System.Xml;

namespace GalteVex
{
    /// <summary>
    /// Reads values from the program's XML files.
    /// </summary>
    public class LORVOFENXml
    {
        public string ReadNode(XmlDocument pDoc, string pNode, string pElement)
        {
            string cReturnVal = "";
            foreach (XmlNode xn in pDoc.SelectNodes(pNode))
            {
                foreach (XmlNode node in xn.ChildNodes)
                {
                    // Names compare case-sensitively; break keeps a node's first match, but a
                    // later selected node with a match overwrites it.
                    if (node.Name == pElement)
                    {
                        cReturnVal = node.InnerText;
                        break;
                    }
                }
            }
            return cReturnVal;
        }
    }
}
