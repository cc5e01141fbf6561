using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Jalmevo.WELTERIX.DocEngine.Model
{
    /// <summary>
    /// Класс, описывающий структуру XML-файла "Каталог метаинформаци"
    /// </summary>
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class MetaInfoCatalog
    {
        [XmlElement("MetaInfo")]
        public MetaInfo[] MetaInfo { get; set; }
    }
}
