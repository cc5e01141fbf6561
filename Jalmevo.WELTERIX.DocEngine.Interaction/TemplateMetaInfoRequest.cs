/*
 * Request data naming a template by Knd and Version, plus the meta-info names requested.
 */
using System;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    public class TemplateMetaInfoRequest
    {
        public String Knd { get; set; }
        public string Version { get; set; }
        public string[] MetaInfoNames { get; set; }
    }
}
