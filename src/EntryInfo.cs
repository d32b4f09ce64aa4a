/*
 * Carries the connection and key pair handed to a module's constructor.
 */
namespace MIRIVO.Bg.CommonLib
{
    public class EntryInfo
    {
        public EncryptServiceConnection Connection { get; set; }

        public string PublicKey { get; set; }

        public string PrivateKey { get; set; }
    }

    public class EncryptServiceConnection
    {
    }
}
