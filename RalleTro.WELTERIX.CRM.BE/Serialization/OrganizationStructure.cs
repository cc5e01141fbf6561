using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    /// <summary>
    /// Информация о структуре организации
    /// </summary>
    [XmlRoot(ElementName = "OrganizationStructure")]
    [Serializable]
    public class OrganizationStructure
    {
        /// <summary>
        /// Корневое подразделение
        /// </summary>
        [XmlElement(ElementName = "RootDepartment", IsNullable = false)]
        public DepartmentStructuredInfo RootDepartment { get; set; }
    }

    /// <summary>
    /// Информация о подразделении
    /// </summary>
    [Serializable]
    public class DepartmentStructuredInfo
    {
        /// <summary>
        /// Массив подразделений
        /// </summary>
        [XmlArrayItem("Department", IsNullable = false)]
        public DepartmentStructuredInfo[] SubDepartments { get; set; }

        /// <summary>
        /// Массив данных о сотрудниках подразделения
        /// </summary>
        [XmlArrayItem("Employee", IsNullable = false)]
        public EmployeeShortInfo[] Employees { get; set; }

        /// <summary>
        /// Идентификатор подразделения
        /// </summary>
        [XmlAttribute(AttributeName = "ID")]
        public string ID { get; set; }

        /// <summary>
        /// Название подразделения
        /// </summary>
        [XmlAttribute(AttributeName = "Name")] 
        public string Name { get; set; }
    }

    /// <summary>
    /// Сокращенная информация о сотруднике
    /// </summary>
    [Serializable]
    public class EmployeeShortInfo
    {
        /// <summary>
        /// ФИО сотрудника
        /// </summary>
        [XmlElement("Name")]
        public PersonName Name { get; set; }

        /// <summary>
        /// Идентификатор сотрудника
        /// </summary>
        [XmlAttribute(AttributeName = "ID")]
        public string ID { get; set; }

        /// <summary>
        /// Должность сотрудника
        /// </summary>
        [XmlElement("Position")]
        public string Position { get; set; }
    }
}
