/*
 * Reads a typed resource by key and returns default(T) when the key is absent; a value of another
 * type throws on the cast.
 */
using Xamarin.Forms;

namespace QuadeMex.Extensions
{
	public static class StylesExtensions
    {
        public static T GetResource<T>(this ResourceDictionary dictionary, string resource)
        {
            if (dictionary.TryGetValue(resource, out var value))
            {
                return (T)value;
            }
            return default;
        }
	}
}
