/*
 * Implements IAttachmentProvider without storing anything: the info, body and save calls all
 * return null, deletion does nothing, every attachment passes the check with no error message, and
 * the document is never asked to reload after a change.
 */
using System.Windows.Forms;
using Ionic.Zip;
using RalleTro.WELTERIX.DocEngine;
using Jalmevo.WELTERIX.DocEngine.Model;
using Application = System.Windows.Forms.Application;

namespace Jalmevo.WELTERIX.DocEngine
{
    public class AttachmentProvider : IAttachmentProvider
    {
        #region IAttachmentProvider Members

        public AttachmentInfo GetAttachmentInfo(string attachmentIdentifier)
        {
            return null;
        }

        public byte[] GetAttachmentBody(string attachmentIdentifier)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an AttachmentInfo, so the name, body and identifier passed in
        /// are neither kept nor echoed back.
        /// </summary>
        public AttachmentInfo SaveAttachment(string attachmentName, byte[] attachmentBody, string attachementId)
        {
            return null;
        }

        public void DeleteAttachment(string attachmentIdentifier)
        {
            
        }

        #endregion


        public bool CheckAttachment(string attachmentName, byte[] attachmentBody, out string errorMessage)
        {
            errorMessage = null;
            return true;
        }

        public bool ReloadDocumentAfterChanged
        {
            get { return false; }
        }
    }
}
