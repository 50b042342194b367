/*
 * Finds, for a form code, the XML element that holds that form's data below the document root,
 * using one of three layouts, and returns null for unknown codes. Each search scans the root's
 * direct children in document order and stops at the first one that has the wanted child.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DAL
{
    public class ElementsUtil
    {
        /// <summary>
        /// 获得某个表单的指定根节点
        /// </summary>
        /// <param name="xdoc"></param>
        /// <param name="formCode"></param>
        /// <returns></returns>
        public XElement GetElement(XDocument xdoc, string formCode)
        {
            // Stays null when no child of the root matches, the same result as for an unknown
            // code.
            XElement xable = null;
            XElement xm = xdoc.Root;

            switch (formCode)
            {
                // "2015-A" yields the head element found one level below the root.
                case "2015-A":
                    foreach (XElement ae in xm.Elements())
                    {
                        if (ae.Element("head") != null)
                        {
                            xable = ae.Element("head");
                            // Leaves only the foreach; the outer break then ends the switch.
                            break;
                        }
                    }
                    break;
                    //针对root下多一层元素的情况
                case "A101010":
                // These codes yield the body element itself.
                case "A101020":
                case "A102010":
                case "A102020":
                case "A103000":
                    foreach (XElement ae in xm.Elements())
                    {
                        if (ae.Element("body") != null)
                        {
                            xable = ae.Element("body");
                            break;
                        }
                    }
                    break;
                case "A000000":
                case "A100000":
                case "A104000":
                case "A105000":
                case "A105010":
                case "A105020":
                case "A105030":
                case "A105040":
                case "A105050": 
                case "A105060":
                case "A105070":
                case "A105080":
                case "A105081":
                case "A105090":
                case "A105091":
                case "A105100":
                case "A105110":
                case "A105120":
                case "A106000":
                case "A107010":
                case "A107011":
                case "A107012":
                case "A107013":
                case "A107014":
                case "A107020":
                case "A107030":
                case "A107040":
                case "A107041":
                case "A107042":
                case "A107050":
                case "A108000":
                case "A108010":
                case "A108020":
                case "A108030":
                case "A109000":
                case "A109010":
                // These codes yield the first node inside body, so the form's data is expected as
                // body's first child. Example: root, then a wrapper, then body, then the form
                // element; the form element is returned. An empty body gives null, and a text or
                // comment node there makes the cast throw InvalidCastException.
                case "2015-List":
                    foreach (XElement ae in xm.Elements())
                    {
                        if (ae.Element("body") != null)
                        {
                            xable = (XElement)ae.Element("body").FirstNode;
                            break;
                        }
                    }
                    break;
                default:
                    // Callers such as InsertXml treat the resulting null as a failure and return
                    // false.
                    Console.WriteLine("没有对应该编码的XML文档");
                    break;
            }
            return xable;
        }
    }


}
