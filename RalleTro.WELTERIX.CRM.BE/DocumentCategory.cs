namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Class which describes the details of document section.
    /// </summary>
    public class DocumentCategory
    {
        /// <summary>The special document category ID for the 'tax accounts' category.</summary>
        public static readonly System.Guid TaxAccountsDocumentCategoryId = new System.Guid("693A636E-9BC7-4B22-8AC0-AF4CAB8BE02C");

        /// <summary>The special document category ID for the 'bookkeeping accounts' category.</summary>
        public static readonly System.Guid BookkeepingReportDocumentCategoryId = new System.Guid("F234C01A-D008-4E2C-9FE7-A5383A2DBA7F");

        /// <summary>The special document category ID for the 'customs accounts' category.</summary>
        public static readonly System.Guid CustomsDeclarationDocumentCategoryId = new System.Guid("da9619b8-6d61-41b0-8fcd-1523baf0f04f");

        /// <summary>The special document category ID for the letters category.</summary>
        public static readonly System.Guid LettersDocumentCategoryId = new System.Guid("3E9BDDAA-FA2C-4EBF-B155-7862CF8E8AD2");

        /// <summary>Id категории документов для документов B2B</summary>
        public static readonly System.Guid B2BDocumentCategoryId = new System.Guid("0D7A3C0D-4C72-47D9-98A3-889A4A0260C3");

        /// <summary>Id категории бух.документов ФСС</summary>
        public static readonly System.Guid FSSAccountsDocumentCategoryId =new System.Guid("364be89d-b1cb-4596-93c7-0a495970b5a6");

        /// <summary>Id категории бух.документов Интеграции с ФОИВ</summary>
        public static readonly System.Guid IONDocumentCategoryId = new System.Guid("e6e794d0-4119-4004-a48c-16292c4413c0");

        /// <summary>Id категории бух.документов ПФР</summary>
        public static readonly System.Guid PFRAccountsDocumentCategoryId = new System.Guid("58715e60-84bf-4c7e-832a-9555af9ebc9e");

        /// <summary>Id категории документов Письма оператора НО</summary>
        public static readonly System.Guid LetterNODocumentCategoryId = new System.Guid("f0278581-24ae-4108-9925-d82e0e123e18");

        /// <summary>Id категории бух.документов Росстат</summary>
        public static readonly System.Guid RosStatAccountsDocumentCategoryId = new System.Guid("dbf255bb-af1e-4a4b-8511-d6b4338defc1");

        /// <summary>Id категории бух.документов РПН</summary>
        public static readonly System.Guid RpnDocumentCategoryId = new System.Guid("50D0FA40-1B1A-46C1-ADB9-D03569F663DB");

        /// <summary>Id категории бухгалтерской отчетности, отправляемой с помощью сервиса "Предоставление сообщений"</summary>
        public static readonly System.Guid ProvisionOfMessagesCategoryId = new System.Guid("91B4430C-6FFA-4a41-9709-850C376C4E4A");
        
        /// <summary>Id категории бух.документов Росалко</summary>
        public static readonly System.Guid RosAlkoCategoryId = new System.Guid("0A495970-01C5-22A1-93C7-364BE89DB5A6");

        /// <summary>
        /// The ID.
        /// </summary>
        private System.Guid _id;

        /// <summary>
        /// Present name.
        /// </summary>
        private string _name;

        /// <summary>
        /// Document weight within a workflow.
        /// </summary>
        private int _weight;

        /// <summary>
        /// Special handling requirements for documents of this type.
        /// </summary>
        private string _specialHandling;

        /// <summary>
        /// Gets ID.
        /// </summary>
        /// <value>
        /// Document Section ID.
        /// </value>
        public System.Guid ID
        {
            get
            {
                // Reads Guid.Empty until the setter or the copy constructor assigns a value.
                return this._id;
            }

            set
            {
                // Stored as given, with no check: Guid.Empty and any of the special category IDs
                // above are accepted. Those IDs are static readonly rather than const because a
                // Guid cannot be const, so they cannot be used as switch cases or attribute
                // arguments.
                this._id = value;
            }
        }

        /// <summary>
        /// Gets or sets presentation.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                // Null and empty names are stored unchanged.
                this._name = value;
            }
        }

        /// <summary>
        /// Gets or sets weight.
        /// </summary>
        /// <value>
        /// The weight.
        /// </value>
        public int Weight
        {
            get
            {
                return this._weight;
            }

            set
            {
                // Any int is accepted, including zero and negatives; nothing in this class
                // compares weights or limits their range.
                this._weight = value;
            }
        }

        /// <summary>
        /// Gets or sets special handling requirements.
        /// </summary>
        /// <value>
        /// The special handling.
        /// </value>
        public string SpecialHandling
        {
            get
            {
                return this._specialHandling;
            }

            set
            {
                // Null is stored unchanged, as with Name.
                this._specialHandling = value;
            }
        }

        /// <summary>
        /// Default constructor of the class.
        /// </summary>
        public DocumentCategory()
        {
        }

        /// <summary>
        /// Copyconstructor
        /// </summary>
        /// <param name="documentCategory">
        /// Instance of the DocumentCategory class.
        /// </param>
        public DocumentCategory(DocumentCategory documentCategory)
        {
            // A null argument throws NullReferenceException here, before any field is assigned.
            // Every field is a Guid, int or string, so the copy shares no mutable state with the
            // source. A field added to the class must also be copied here, or copies will silently
            // keep its default.
            this.ID = documentCategory.ID;
            this.Name = documentCategory.Name;
            this.SpecialHandling = documentCategory.SpecialHandling;
            this.Weight = documentCategory.Weight;
        }
    }
}
