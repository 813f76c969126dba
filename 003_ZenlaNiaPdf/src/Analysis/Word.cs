/*
 * A word linked to the line it came from; it starts with no characters and empty text, and code
 * within the assembly later sets its text, style and quad.
 */
using System.Collections.Generic;

namespace ZenlaNia.Pdf.Analysis
{
    public class Word
    {
        public Word(Line line)
        {
            this.Line = line;
            // Starting empty keeps ToString from returning null before any text is set.
            this.Text = string.Empty;
            this.Characters = new List<Character>();
        }

        public List<Character> Characters { get; private set; }

        public FontStyle FontStyle { get; internal set; }

        public Line Line { get; private set; }

        public Quad Quad { get; internal set; }

        public string Text { get; internal set; }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
