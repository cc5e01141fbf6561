/*
 * Collects the walkthrough steps of one package chain in insertion order and returns them either
 * whole or filtered by walkthrough type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleTro.WELTERIX.CRM.BE
{
    public class DocumentWalkthroughHistory
    {
        public Guid PackageChainId { get; set; }

        private readonly List<IDocumentWalkthroughAction> _steps = new List<IDocumentWalkthroughAction>();

        public List<IDocumentWalkthroughAction> GetDocumentStepsByActionType(DocumentWalkthroughType walkthroughType)
        {
            return _steps.Where(p => p.GetWalkthroughType() == walkthroughType).ToList();
        }

        public List<IDocumentWalkthroughAction> GetDocumentSteps()
        {
            // Returns the internal list itself, so a caller that adds or removes items changes
            // this history; the filtered method returns a new list.
            return _steps;
        }

        public void AddSteps(IList<IDocumentWalkthroughAction> steps)
        {
            _steps.AddRange(steps);
        }
    }
}
