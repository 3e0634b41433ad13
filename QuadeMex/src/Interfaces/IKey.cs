/*
 * Display fields shared by key types: a name and a subtitle.
 */
namespace QuadeMex.Interfaces
{
    public interface IKey
    {
        string KeyName { get; set; }
        string SubTitle { get; set; }
    }
}
