/*
 * Identifies a document's form by parsing its bytes into either an XPath-backed XML structure or a
 * key/value text structure. It then picks the first definition from identificate.xml whose
 * VersForm and KND fields are present in the document and equal any desired value. Definitions
 * load once, on the first use of Definitions by the shared Instance. GetDocumentStructure attaches
 * the matched definition to the structure; GetParamValue then reads named parameters through it,
 * and throws if nothing matched.
 */
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System;

namespace Jalmevo.WELTERIX.KndVersionIdentification
{
   
   
    /// <summary>
    /// Определяет конфигурацию документа
    /// </summary>
        public class KndVersionIdentificateManager
        {
            /// <summary>
            /// Resolved by ResourceGetter against the assembly's directory, and read at most once
            /// per manager through the lazy definitions.
            /// </summary>
            private const string ConfigurationFileName = "identificate.xml";

            #region Api on Xml structure

            /// <summary>
            /// Абстракция для документа определённого вида
            /// </summary>
            public class XmlDocumentStructure : DocumentStructure
            {
                private readonly System.Xml.XPath.XPathNavigator _document;

                /// <summary>
                /// Namespace processing is off, so a default xmlns does not place elements in a
                /// namespace and plain XPath paths still reach them. XmlResolver is null, so
                /// external entities and DTDs are not fetched. Malformed XML throws from Load.
                /// </summary>
                public XmlDocumentStructure(byte[] fileBody)
                {
                    using (MemoryStream m = new MemoryStream(fileBody))
                    using (XmlTextReader textReader = new XmlTextReader(m) { Namespaces = false, XmlResolver = null })
                    {
                        // Загрузка документа в навигатор. Это нужно, для того, чтобы выполнять XPath запросы
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.Load(textReader);
                        _document = xmlDocument.CreateNavigator();
                    }
                }

                public override string GetFieldValue(string path)
                {
                    var directValue = _document.Evaluate(path);
                    if (directValue is string)
                       return directValue as string;

                    //иначе в константном выражении внутри файла, например, при кодировании, вернется пустой результат, если это число
                    var xpathNavigator = _document.SelectSingleNode(path);
                    // No node found yields null. IsDocumentMatches treats that as a failed match,
                    // and GetDocumentParameter turns it into an empty string.
                    if (xpathNavigator == null || !xpathNavigator.IsNode)
                        return null;

                    // Attributes give their text. Elements give their inner XML, so child markup
                    // is kept: <a><b/>x</a> gives "<b />x".
                    if (xpathNavigator.NodeType == System.Xml.XPath.XPathNodeType.Attribute)
                        return xpathNavigator.Value;
                    else
                        return xpathNavigator.InnerXml;
                }
            }

            #endregion

            #region Api on Txt structure

            /// <summary>
            /// Абстракция для текстового документа определннного вида
            /// </summary>
            public class TxtDocumentStructure : DocumentStructure
            {
                /// <summary>
                /// The first occurrence of a key wins, and later lines with the same key are
                /// ignored. Values from all three line formats share this one dictionary.
                /// </summary>
                private readonly Dictionary<string, string> values = new Dictionary<string, string>();

                /// <summary>
                /// This pattern is unanchored. It accepts any line containing a run of letters in
                /// the А–я range (which excludes Ё and ё) followed by a colon.
                /// </summary>
                private static readonly Regex FnsTxtRegEx = new Regex(@"[А-я]+\:[^\:]*");
                private static readonly Regex CsvRegEx = new Regex(@"([А-я]+=\""[^\""]*\"",)*[А-я]+=\""[^\""]*\""");
                private static readonly Regex PfrTxtRegEx = new Regex(@"\""[А-я]+\"",.*");

                public TxtDocumentStructure(byte[] fileBody)
                {
                    // Text is decoded as code page 866, and each line is tested against the three
                    // patterns in this order.
                    using (MemoryStream m = new MemoryStream(fileBody))
                    using (TextReader reader = new StreamReader(m, Encoding.GetEncoding(866)))
                    using (StringReader sreader = new StringReader(reader.ReadToEnd()))
                    {
                        string line;
                        while ((line = sreader.ReadLine()) != null)
                        {
                            if (FnsTxtRegEx.IsMatch(line))
                            {
                                // The regex guarantees a colon, so val[1] exists. The key is the
                                // text before the first colon, and the value is the text up to any
                                // second colon: "Имя:А:Б" stores Имя → "А".
                                var val = line.Split(':');
                                if (!values.ContainsKey(val[0]))
                                {
                                    values.Add(val[0], val[1]);
                                }
                            }
                            else if (CsvRegEx.IsMatch(line))
                            {
                                // The line was decoded as 866. Encoding it back to 866 bytes and
                                // decoding those as 1251 yields correct text for lines whose bytes
                                // are really 1251.
                                var csvLine = Encoding.GetEncoding(1251).GetString(Encoding.GetEncoding(866).GetBytes(line));
                                // Pairs are split at every comma and equals sign. Quotes are
                                // trimmed from the value only: Код="1",Имя="Б" stores Код → 1 and
                                // Имя → Б.
                                var val = csvLine.Split(',');
                                foreach (var v in val)
                                {
                                    if (v.Contains('='))
                                    {
                                        var va = v.Split('=');
                                        if (!values.ContainsKey(va[0]))
                                            values.Add(va[0], va[1].Trim('\"'));
                                    }
                                }
                            }
                            else if (PfrTxtRegEx.IsMatch(line))
                            {
                                // The key is the first comma field with its quotes removed, and it
                                // is stored as its own value, so only its presence can be checked:
                                // "ОПИСЬ",1 stores ОПИСЬ → ОПИСЬ.
                                var pfrLine = line.Split(',')[0];
                                var key = pfrLine.Trim('\"');
                                if (!values.ContainsKey(key))
                                {
                                    values.Add(key, key);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Exact key lookup. An absent key gives null, the same signal as a missing XML
                /// node.
                /// </summary>
                public override string GetFieldValue(string path)
                {
                    return values.ContainsKey(path) ? values[path] : null;
                }
            }

            /// <summary>
            /// Holds a parsed document and the definition GetDocumentStructure matched to it.
            /// Definition stays null when nothing matched.
            /// </summary>
            public abstract class DocumentStructure
            {
                public DocumentDefinition Definition { get; set; }

                public string GetParamValue(string paramName)
                {
                    if (Definition == null)
                        throw new Exception("Отсутствует описатель этого типа файла");
                    return Definition.GetDocumentParameter(this, paramName);
                }

                /// <summary>
                /// Null means the path is absent. An empty string counts as a present value.
                /// </summary>
                public abstract string GetFieldValue(string path);
            }

            #endregion

            #region Api on definitions

            /// <summary>
            /// Описатель типа файла
            /// </summary>
            public class DocumentDefinition
            {
                private bool _isXml;
                private bool _isFnsFormat;
                private readonly Dictionary<string, FieldDefinition> _fields;

                private DocumentDefinition()
                {
                    _isXml = false;
                    // Defaults to FNS format; only custom="true" clears it. The flag is compared
                    // against the isFormated argument when matching.
                    _isFnsFormat = true;
                    _fields = new Dictionary<string, FieldDefinition>();
                }

                /// <summary>
                /// Reads one document element. Only type="xml" and custom="true" change the flags;
                /// any other values keep the defaults. Each param child becomes a field keyed by
                /// its name attribute.
                /// </summary>
                public static DocumentDefinition BuildDocumentDefinition(XmlNode node)
                {
                    DocumentDefinition fileType = new DocumentDefinition();

                    if (node.Attributes["type"] != null && node.Attributes["type"].Value == "xml")
                    {
                        fileType._isXml = true;
                    }

                    if (node.Attributes["custom"] != null && node.Attributes["custom"].Value == "true")
                    {
                        fileType._isFnsFormat = false;
                    }

                    foreach (XmlNode iParam in node.SelectNodes("./param"))
                    {
                        FieldDefinition fieldInfo = new FieldDefinition();

                        // A param without a name is stored under the empty string. Add rejects
                        // duplicate keys, so two params with the same name, or two without one,
                        // throw ArgumentException. Lazy caches that exception, so every later use
                        // of Definitions throws it again.
                        string fieldName = String.Empty;
                        if (iParam.Attributes["name"] != null)
                        {
                            fieldName = iParam.Attributes["name"].Value;
                        }

                        if (iParam.Attributes["path"] != null)
                        {
                            fieldInfo.Path = iParam.Attributes["path"].Value;
                        }

                        if (iParam.Attributes["desiredvalue"] != null)
                        {
                            fieldInfo.DesiredValue = iParam.Attributes["desiredvalue"].Value;
                        }

                        if (iParam.Attributes["value"] != null)
                        {
                            fieldInfo.Value = iParam.Attributes["value"].Value;
                        }

                        fileType._fields.Add(fieldName, fieldInfo);
                    }

                    return fileType;
                }

                /// <summary>
                /// The structure kind must agree with the xml flag, and other DocumentStructure
                /// subclasses skip that check. Null isFormated skips the format check.
                /// </summary>
                public bool IsDocumentMatches(DocumentStructure document, bool? isFormated)
                {
                    if (document.GetType() == typeof(TxtDocumentStructure))
                    {
                        if (_isXml)
                            return false;
                    }
                    else if (document.GetType() == typeof(XmlDocumentStructure))
                    {
                        if (!_isXml)
                            return false;
                    }

                    if (isFormated.HasValue)
                    {
                        if (isFormated != _isFnsFormat)
                            return false;
                    }

                    // Each match field must be defined, resolve to non-null and, if a desiredvalue
                    // is set, equal it exactly. For example, desiredvalue 1151001 matches
                    // "1151001" but not "1151001 ".
                    foreach (var field in FieldsToMatch)
                    {
                        if (!_fields.ContainsKey(field))
                            return false;
                        var fieldInfo = _fields[field];
                        if (document.GetFieldValue(fieldInfo.Path) == null)
                            return false;
                        if (!string.IsNullOrEmpty(fieldInfo.DesiredValue))
                            if (!string.Equals(document.GetFieldValue(fieldInfo.Path), fieldInfo.DesiredValue))
                                return false;
                    }

                    return true;
                }


                /// <summary>
                /// Returns an empty string when the parameter is not defined or the document lacks
                /// it. Otherwise a non-empty value attribute replaces what was read, so it acts as
                /// a constant reported whenever the field exists.
                /// </summary>
                public string GetDocumentParameter(DocumentStructure document, string fieldName)
                {
                    if (!_fields.ContainsKey(fieldName))
                        return string.Empty;
                    var fieldInfo = _fields[fieldName];
                    string value = document.GetFieldValue(fieldInfo.Path);
                    if (value == null)
                        return string.Empty;
                    if (!string.IsNullOrEmpty(fieldInfo.Value))
                        return fieldInfo.Value;
                    return value;
                }

                /// <summary>
                /// Attributes absent from the param stay null. The matching and parameter code read
                /// null as no constraint and no override.
                /// </summary>
                private struct FieldDefinition
                {
                    public string Path { get; set; }
                    public string DesiredValue { get; set; }
                    public string Value { get; set; }
                }
            }

            #endregion Api on definitions

            private readonly Lazy<List<DocumentDefinition>> _definitions;
            private List<DocumentDefinition> Definitions
            {
                get { return _definitions.Value; }
            }
            /// <summary>
            /// Created during type initialization. The definitions file is read only on the first
            /// use of Definitions.
            /// </summary>
            private static readonly KndVersionIdentificateManager _instance = new KndVersionIdentificateManager();

            public static KndVersionIdentificateManager Instance
            {
                get { return _instance; }
            }

            /// <summary>
            /// Получение документа, заранее разобранного по описанию
            /// </summary>
            /// <param name="fileBody"></param>
            /// <param name="isXml"></param>
            /// <returns></returns>
            public DocumentStructure GetDocumentStructure(byte[] fileBody, bool isXml)
            {
                // A null isFormated leaves the FNS/custom flag of each definition unchecked.
                return GetDocumentStructure(fileBody, isXml, null);
            }

            /// <summary>
            /// Получение документа, заранее разобранного по описанию
            /// </summary>
            /// <param name="fileBody"></param>
            /// <param name="isXml"></param>
            /// <param name="isFormated"></param>
            /// <returns></returns>
            public DocumentStructure GetDocumentStructure(byte[] fileBody, bool isXml, bool? isFormated)
            {
                DocumentStructure structure;
                // The caller chooses the parser. XML parse errors surface here as exceptions, not
                // as a failed match.
                if (isXml)
                {
                    structure = new XmlDocumentStructure(fileBody);
                }
                else
                {
                    structure = new TxtDocumentStructure(fileBody);
                }
                
                // The first matching definition in file order wins. The query is lazy, so break
                // stops later definitions from being tested.
                foreach (DocumentDefinition definition in
                    from definition in Definitions
                    let isDocumentMatches = definition.IsDocumentMatches(structure, isFormated)
                    where isDocumentMatches
                    select definition)
                {
                    structure.Definition = definition;
                    break;
                }
                // The structure is returned even when no definition matched.
                return structure;
            }

            protected KndVersionIdentificateManager()
            {
                // ExecutionAndPublication makes concurrent first callers run
                // CreateDocumentDefinitions once and share its list. Deferring the load keeps the
                // virtual GetIdentificateDescriptor out of the constructor.
                _definitions = new Lazy<List<DocumentDefinition>>(CreateDocumentDefinitions, LazyThreadSafetyMode.ExecutionAndPublication);
            }

            /// <summary>
            /// Выделение описателей
            /// </summary>
            /// <returns></returns>
            private List<DocumentDefinition> CreateDocumentDefinitions()
            {
                var definitions = new List<DocumentDefinition>();

                // Разбор документа описания
                XmlNodeList documentDefinitions = GetIdentificateDescriptor().SelectNodes("./documents/document");
                foreach (XmlNode documentDefinition in documentDefinitions)
                    definitions.Add(DocumentDefinition.BuildDocumentDefinition(documentDefinition));

                return definitions;
            }

            /// <summary>
            /// Virtual so a subclass can supply the descriptor. A missing file throws here. Reading
            /// through a StreamReader decodes as UTF-8 unless a byte-order mark says otherwise,
            /// whatever encoding the XML declaration names.
            /// </summary>
            protected virtual XmlDocument GetIdentificateDescriptor()
            {
                XmlDocument descriptor = new XmlDocument();
                using (var stream = new FileStream(ResourceGetter.Get(ConfigurationFileName), FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var streamReader = new StreamReader(stream))
                {
                    descriptor.Load(streamReader);
                }

                return descriptor;
            }

            /// <summary>
            /// Only these two field names decide a match, and they are checked in this order. All
            /// other params serve only GetDocumentParameter.
            /// </summary>
            private static readonly string[] FieldsToMatch = { "VersForm", "KND" };
        }
    }
