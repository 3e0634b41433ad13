namespace ControllerSubModule.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Replaces count characters from start with the mask character, staying inside the string.
        /// </summary>
        public static string Mask(this string source, int start, int count, char maskChar)
        {
            if (string.IsNullOrEmpty(source) || count <= 0 || start >= source.Length)
                return source;
            if (start < 0) start = 0;
            if (start + count > source.Length) count = source.Length - start;
            return source.Substring(0, start) + new string(maskChar, count) + source.Substring(start + count);
        }
    }
}
