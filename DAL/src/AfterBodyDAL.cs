using Model;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DAL
{
    /// <summary>
    /// 在中华人民共和国2014年度企业所得税汇算清缴登记表里申请书XML里的 head 和 body之后构造数据
    /// </summary>
    public class AfterBodyDAL
    {
        /// <summary>
        /// 往申请书表最后的字段里添加数据
        /// </summary>
        /// <param name="ab"></param>
        /// <param name="xmlPath"></param>
        public void InsertXml(AfterBody ab, string xmlPath)
        {
            // Both elements are children of the root, after head and body; if either is missing,
            // Element returns null and the call throws.
            XDocument xdoc = XDocument.Load(xmlPath);
            xdoc.Root.Element("headAffix").Element("sbfsDm").SetValue(ab.SbfsDm); 
            xdoc.Root.Element("headAffix").Element("zsxmDm").SetValue(ab.ZsxmDm);
            xdoc.Root.Element("headAffix").Element("pzzlDm").SetValue(ab.PzzlDm);
            xdoc.Root.Element("headAffix").Element("lsbBz").SetValue(ab.LsbBz);           
            // Nothing is saved unless all seven assignments succeed.
            xdoc.Root.Element("headAffix").Element("sbrq").SetValue(ab.Sbrq);

            xdoc.Root.Element("sbbQysds2014NdATjSzxxx").Element("hzsbms").SetValue(ab.Hzsbms);
            xdoc.Root.Element("sbbQysds2014NdATjSzxxx").Element("qylxDm").SetValue(ab.QylxDm);
            xdoc.Save(xmlPath);

        }


    }
}
