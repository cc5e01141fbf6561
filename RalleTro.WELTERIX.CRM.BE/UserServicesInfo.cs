/*
 * Flat record of a user's service: type, CUName, document group name, status image, dates held as
 * strings, and connection flag.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    public class UserServicesInfo
    {
        public String ServiceType { get; set; }
        public String CUName { get; set; }
        public String DocGroupName { get; set; }
        public String StatusImg { get; set; }
        public String DateFrom { get; set; }
        public String DateTo { get; set; }
        public bool IsConnected { get; set; }
    }
}
