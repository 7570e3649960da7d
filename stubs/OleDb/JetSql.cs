// Stand-in for the Jet engine's SQL dialect (System.Data.OleDb over SQLite): turns the Jet SQL this
// program writes into SQLite SQL. {guid} literals, True/False, #date#, "text", Delete * From,
// Select Top n, positional ? parameters, and names Jet cannot resolve (which Jet takes as parameters).
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
    internal sealed class JetSql
    {
        enum Kind
        {
            Space,
            Word,
            Bracket,
            Text,
            Number,
            Param,
            Open,
            Close,
            Symbol
        }

        sealed class Token
        {
            public Kind Kind;
            public string Text;

            public Token(Kind kind, string text)
            {
                Kind = kind;
                Text = text;
            }
        }

        readonly List<Token> tokens = new List<Token>();

        public int ParamCount
        {
            get
            {
                int n = 0;
                foreach (Token t in tokens)
                {
                    if (t.Kind == Kind.Param)
                        n++;
                }
                return n;
            }
        }

        // The first word of the statement, upper-case ("SELECT", "EXEC", ...).
        public string Verb
        {
            get
            {
                foreach (Token t in tokens)
                {
                    if (t.Kind == Kind.Word)
                        return t.Text.ToUpperInvariant();
                    if (t.Kind != Kind.Space && t.Kind != Kind.Open)
                        return "";
                }
                return "";
            }
        }

        // For "Exec name args": the name.
        public string ProcName
        {
            get
            {
                bool seenVerb = false;
                foreach (Token t in tokens)
                {
                    if (t.Kind == Kind.Space)
                        continue;
                    if (!seenVerb)
                    {
                        seenVerb = true;
                        continue;
                    }
                    if (t.Kind == Kind.Word)
                        return t.Text;
                    if (t.Kind == Kind.Bracket)
                        return t.Text.Substring(1, t.Text.Length - 2);
                    return "";
                }
                return "";
            }
        }

        public static JetSql Parse(string sql)
        {
            JetSql j = new JetSql();
            j.Tokenize(sql ?? "");
            j.DropDeleteStar();
            j.TopToLimit();
            return j;
        }

        void Tokenize(string s)
        {
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i]))
                        i++;
                    tokens.Add(new Token(Kind.Space, s.Substring(start, i - start)));
                }
                else if (c == '\'' || c == '"')
                {
                    StringBuilder text = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == c)
                        {
                            if (i + 1 < s.Length && s[i + 1] == c)
                            {
                                text.Append(c);
                                i += 2;
                                continue;
                            }
                            break;
                        }
                        text.Append(s[i]);
                        i++;
                    }
                    i++;
                    string value = text.ToString();
                    if (JetValues.LooksLikeGuid(value) && value.StartsWith("{"))
                        value = JetValues.GuidText(new Guid(value));
                    tokens.Add(new Token(Kind.Text, Quote(value)));
                }
                else if (c == '[')
                {
                    int end = s.IndexOf(']', i);
                    i = end < 0 ? s.Length : end + 1;
                    tokens.Add(new Token(Kind.Bracket, s.Substring(start, i - start)));
                }
                else if (c == '#')
                {
                    int end = s.IndexOf('#', i + 1);
                    if (end < 0)
                        throw new OleDbException("Syntax error in date in query expression '" + s + "'.");
                    DateTime d = JetValues.ParseDate(s.Substring(i + 1, end - i - 1));
                    i = end + 1;
                    tokens.Add(new Token(Kind.Text, Quote(d.ToString(JetValues.DateFormat, CultureInfo.InvariantCulture))));
                }
                else if (c == '{')
                {
                    int end = s.IndexOf('}', i);
                    string inner = end < 0 ? "" : s.Substring(i, end - i + 1);
                    if (end >= 0 && JetValues.LooksLikeGuid(inner))
                    {
                        i = end + 1;
                        tokens.Add(new Token(Kind.Text, Quote(JetValues.GuidText(new Guid(inner)))));
                    }
                    else
                    {
                        i++;
                        tokens.Add(new Token(Kind.Symbol, "{"));
                    }
                }
                else if (c == '?')
                {
                    i++;
                    tokens.Add(new Token(Kind.Param, "?"));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_'))
                        i++;
                    string word = s.Substring(start, i - start);
                    // True becomes 1 here, whereas Jet stores and compares True as -1.
                    if (word.Equals("True", StringComparison.OrdinalIgnoreCase))
                        tokens.Add(new Token(Kind.Number, "1"));
                    else if (word.Equals("False", StringComparison.OrdinalIgnoreCase))
                        tokens.Add(new Token(Kind.Number, "0"));
                    else
                        tokens.Add(new Token(Kind.Word, word));
                }
                else if (char.IsDigit(c))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.'))
                        i++;
                    tokens.Add(new Token(Kind.Number, s.Substring(start, i - start)));
                }
                else if (c == '(')
                {
                    i++;
                    tokens.Add(new Token(Kind.Open, "("));
                }
                else if (c == ')')
                {
                    i++;
                    tokens.Add(new Token(Kind.Close, ")"));
                }
                else
                {
                    i++;
                    tokens.Add(new Token(Kind.Symbol, c.ToString()));
                }
            }
        }

        static string Quote(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        int NextSolid(int from)
        {
            for (int k = from; k < tokens.Count; k++)
            {
                if (tokens[k].Kind != Kind.Space)
                    return k;
            }
            return -1;
        }

        bool IsWord(int k, string word)
        {
            return k >= 0 && k < tokens.Count && tokens[k].Kind == Kind.Word
                   && tokens[k].Text.Equals(word, StringComparison.OrdinalIgnoreCase);
        }

        // "Delete * From t" -> "Delete From t"
        void DropDeleteStar()
        {
            for (int k = 0; k < tokens.Count; k++)
            {
                if (!IsWord(k, "DELETE"))
                    continue;
                int n = NextSolid(k + 1);
                if (n >= 0 && tokens[n].Kind == Kind.Symbol && tokens[n].Text == "*")
                    tokens.RemoveAt(n);
            }
        }

        // "Select [Distinct] Top n ..." -> "Select [Distinct] ... LIMIT n" at the end of that select.
        void TopToLimit()
        {
            for (int k = 0; k < tokens.Count; k++)
            {
                if (!IsWord(k, "SELECT"))
                    continue;
                int top = NextSolid(k + 1);
                if (IsWord(top, "DISTINCT") || IsWord(top, "ALL") || IsWord(top, "DISTINCTROW"))
                    top = NextSolid(top + 1);
                if (!IsWord(top, "TOP"))
                    continue;
                int num = NextSolid(top + 1);
                if (num < 0 || tokens[num].Kind != Kind.Number)
                    continue;
                string n = tokens[num].Text;
                tokens.RemoveRange(top, num - top + 1);
                int depth = 0;
                int end = tokens.Count;
                for (int m = k + 1; m < tokens.Count; m++)
                {
                    if (tokens[m].Kind == Kind.Open)
                        depth++;
                    else if (tokens[m].Kind == Kind.Close)
                    {
                        if (depth == 0)
                        {
                            end = m;
                            break;
                        }
                        depth--;
                    }
                }
                // LIMIT n returns exactly n rows, whereas Jet's TOP n with ORDER BY also returns
                // any rows tied with the last one.
                tokens.Insert(end, new Token(Kind.Symbol, " LIMIT " + n));
            }
        }

        // Jet takes a name it cannot resolve as a parameter, bound by position like "?".
        public bool MarkParameter(string name)
        {
            bool marked = false;
            for (int k = 0; k < tokens.Count; k++)
            {
                Token t = tokens[k];
                if (t.Kind != Kind.Word || !t.Text.Equals(name, StringComparison.OrdinalIgnoreCase))
                    continue;
                bool qualified = (k > 0 && tokens[k - 1].Text == ".")
                                 || (k + 1 < tokens.Count && (tokens[k + 1].Text == "." || tokens[k + 1].Kind == Kind.Open));
                if (qualified)
                    continue;
                t.Kind = Kind.Param;
                t.Text = "?";
                marked = true;
            }
            return marked;
        }

        // SQLite text, parameters named @p0, @p1, ... in order of appearance.
        public string Render()
        {
            StringBuilder sb = new StringBuilder();
            int p = 0;
            foreach (Token t in tokens)
            {
                if (t.Kind == Kind.Param)
                    sb.Append(" @p").Append(p++).Append(" ");
                else
                    sb.Append(t.Text);
            }
            return sb.ToString();
        }
    }
}
