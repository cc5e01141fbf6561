/*
 * A document history item reporting its walkthrough type and date.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    public interface IDocumentWalkthroughAction
    {
        DocumentWalkthroughType GetWalkthroughType();
        DateTime GetWalkthroughDate();
    }
}
