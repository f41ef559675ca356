/*
 * Subclasses the GalmeNia base class without adding members, exposing it unchanged under this
 * namespace.
 */
namespace PrireTia
{
    public class RandomPassword : GalmeNia.RandomPassword_thread_safe
    {
    }
}
