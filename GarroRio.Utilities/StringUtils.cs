namespace GarroRio.Utilities
{
    public static class StringUtils
    {
        private const string InvalidFileNameChars = "<>:\"/|?*";

        /// <summary>
        /// Replaces every character a file name can't hold with '_'. '\' is kept, so sub-folders in
        /// the name stay.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            var chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] < ' ' || InvalidFileNameChars.IndexOf(chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }

            return new string(chars);
        }
    }
}
