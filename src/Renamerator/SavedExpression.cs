using System;

namespace Renamerator
{
    /// <summary>
    /// A named pattern and replacement from the Saved menu. ToString gives one line, each field
    /// led by its length and a colon, that the string constructor reads back.
    /// </summary>
    public class SavedExpression
    {
        public string Name { get; set; } = string.Empty;
        public string Match { get; set; } = string.Empty;
        public string Replace { get; set; } = string.Empty;

        public SavedExpression()
        {
        }

        public SavedExpression(string line)
        {
            int position = 0;
            Name = ReadField(line, ref position);
            Match = ReadField(line, ref position);
            Replace = ReadField(line, ref position);
        }

        private static string ReadField(string line, ref int position)
        {
            int colon = line.IndexOf(':', position);
            int length = int.Parse(line.Substring(position, colon - position));
            position = colon + 1 + length;
            return line.Substring(colon + 1, length);
        }

        public override string ToString()
        {
            return Name.Length + ":" + Name + Match.Length + ":" + Match + Replace.Length + ":" + Replace;
        }

        public override bool Equals(object obj)
        {
            SavedExpression other = obj as SavedExpression;
            return other != null && other.Name == Name && other.Match == Match && other.Replace == Replace;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
