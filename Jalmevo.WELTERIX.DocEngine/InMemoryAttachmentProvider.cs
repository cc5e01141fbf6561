/*
 * Keeps attachments in a concurrent dictionary owned by the instance and keyed by identifier. Each
 * body is stored with its metadata in a private AttachmentInfo subclass, so both getters read the
 * same entry. Nothing is written elsewhere, so entries last only as long as the provider.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using RalleTro.WELTERIX.DocEngine;

namespace Jalmevo.WELTERIX.DocEngine
{
    public class InMemoryAttachmentProvider: IAttachmentProvider
    {
        #region Private members

        private class ExtendedAttachmentInfo: AttachmentInfo
        {
            public byte[] Image { get; set; }
        }
        
        private readonly IDictionary<string, ExtendedAttachmentInfo> _attachmentInfos = new ConcurrentDictionary<string, ExtendedAttachmentInfo>();

        #endregion


        #region Implementation of IAttachmentProvider
        
        public AttachmentInfo GetAttachmentInfo(string attachmentIdentifier)
        {
            ExtendedAttachmentInfo info;
            // On a miss TryGetValue leaves info null, so unknown identifiers return null instead
            // of throwing.
            _attachmentInfos.TryGetValue(attachmentIdentifier, out info);
            return info;
        }

        public byte[] GetAttachmentBody(string attachmentIdentifier)
        {
            ExtendedAttachmentInfo info;
            _attachmentInfos.TryGetValue(attachmentIdentifier, out info);
            return info == null ? null : info.Image;
        }

        public AttachmentInfo SaveAttachment(string attachmentName, byte[] attachmentBody, string attachementId)
        {
            // A null or empty id gets a new GUID in "N" form (32 hex digits, no dashes), so two
            // saves without an id make two separate entries.
            if (string.IsNullOrEmpty(attachementId)) attachementId = Guid.NewGuid().ToString("N");
            // Size stores the byte count as text and Volume as a number: a 1024-byte body gives
            // "1024" and 1024.
            var info = new ExtendedAttachmentInfo
                           {
                               AttachmentIdentifier = attachementId,
                               FileName = attachmentName,
                               Image = attachmentBody,
                               Size = attachmentBody.Length.ToString(),
                               Volume = attachmentBody.Length
                           };

            // Indexer assignment replaces an existing entry with the same id instead of throwing.
            _attachmentInfos[attachementId] = info;
            return info;
        }

        public bool CheckAttachment(string attachmentName, byte[] attachmentBody, out string errorMessage)
        {
            errorMessage = null;
            return true;
        }

        public void DeleteAttachment(string attachmentIdentifier)
        {
            if (_attachmentInfos.ContainsKey(attachmentIdentifier))
            {
                _attachmentInfos.Remove(attachmentIdentifier);
            }
        }

        public bool ReloadDocumentAfterChanged
        {
            get { return false; }
        }

        #endregion
    }
}
