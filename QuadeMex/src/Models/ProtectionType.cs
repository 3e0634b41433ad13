/*
 * Enumerates protection options: none, a PIN, or a fingerprint.
 */
namespace QuadeMex.Models
{
    public enum ProtectionType
    {
        None,
        PIN,
        Fingerprint
    }
}
