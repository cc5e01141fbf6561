/*
 * Contract parsing certificate details from raw certificate bytes or a subject string, each call
 * also taking a certificate id.
 */
using System;

namespace RalleTro.WELTERIX.Common.Interfaces
{
	public interface ICertificateInfoParser
	{
		CertificateDetails ParseCertificate(byte[] certificateBin, Guid certId);

		CertificateDetails ParseCertificate(string certificateSubject, Guid certId);
	}
}
