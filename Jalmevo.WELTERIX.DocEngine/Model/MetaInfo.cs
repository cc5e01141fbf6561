using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Jalmevo.WELTERIX.DocEngine.Model
{
    /// <summary>
    /// Метаинформация
    /// </summary>
    [GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public partial class MetaInfo
    {
        /// <summary>
        /// Имя метаинформации
        /// </summary>
        public string MetaInfoName { get; set; }

        /// <summary>
        /// Имя файла в архиве
        /// </summary>
        public string FileName { get; set; }
    }
}
