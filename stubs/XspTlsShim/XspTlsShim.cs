// Stand-in for the old Mono.Security TLS types that Debian's xsp4 4.2 still names and Mono 6.8 no
// longer holds (without them xsp4 stops at start with a TypeLoadException). The site is served
// over plain HTTP only, so these hold just what xsp4 names, and an https stream refuses to open.
// Retarget.cs points xsp4's references at this assembly; start.sh builds both.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Mono.Security.Protocol.Tls
{
    [Flags]
    public enum SecurityProtocolType { Default = unchecked((int)0xc0000000), Ssl2 = 12, Ssl3 = 48, Tls = 192 }

    public delegate AsymmetricAlgorithm PrivateKeySelectionCallback(X509Certificate certificate, string targetHost);

    public delegate bool CertificateValidationCallback(X509Certificate certificate, int[] certificateErrors);

    public abstract class SslStreamBase : Stream
    {
        public int CipherStrength { get { return 0; } }
        public int KeyExchangeStrength { get { return 0; } }
    }

    public class SslServerStream : SslStreamBase
    {
        public SslServerStream(Stream stream, X509Certificate certificate, bool clientCertificateRequired, bool ownsStream)
        {
            throw new NotSupportedException("https is not served");
        }
        public PrivateKeySelectionCallback PrivateKeyCertSelectionDelegate { get; set; }
        public CertificateValidationCallback ClientCertValidationDelegate { get; set; }
        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }
        public override long Length { get { return 0; } }
        public override long Position { get; set; }
        public override void Flush() { }
        public override int Read(byte[] buffer, int offset, int count) { return 0; }
        public override long Seek(long offset, SeekOrigin origin) { return 0; }
        public override void SetLength(long value) { }
        public override void Write(byte[] buffer, int offset, int count) { }
    }
}
