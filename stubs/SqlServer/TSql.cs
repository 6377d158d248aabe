// The T-SQL that the program sends (and sql/wms.sql), rewritten for SQLite: TOP n, isnull,
// getdate(), the dbo. prefix, INSERT without INTO, TRUNCATE TABLE, empty statements, date
// literals in the screens' formats, a number run into a keyword ("state=1WHERE"), and for the
// schema N'...' and "int identity(1,1)". @parameters are lower-cased: T-SQL names are
// case-insensitive. Datetimes are kept as text in one form, yyyy-MM-dd HH:mm:ss.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Turns a T-SQL batch into SQLite statements. Tokens cuts the text into typed tokens, and Split
/// cuts those tokens at each semicolon. Rewrite then rebuilds each piece, and a piece holding only
/// spaces or comments gives no statement. TryDate and Canon read date texts and give their stored
/// form.
/// </summary>
static class TSql
{
    record struct Tok(char Kind, string Text); // Kind: ' ' space/comment, w word, n number, s string, q [name], p @param, o other

    /// <summary>Splits a batch into SQLite statements; Verb is the statement's first word as sent.</summary>
    public static List<(string Sql, string Verb)> Split(string batch)
    {
        var result = new List<(string, string)>();
        var toks = Tokens(batch);
        int start = 0;
        for (int i = 0; i <= toks.Count; i++)
        {
            if (i < toks.Count && toks[i].Text != ";") continue;
            var st = Rewrite(toks.GetRange(start, i - start));
            if (st.Sql != null) result.Add(st);
            start = i + 1;
        }
        return result;
    }

    static (string Sql, string Verb) Rewrite(List<Tok> t)
    {
        int first = Next(t, -1);
        if (first < 0) return (null, null);
        var sb = new StringBuilder();
        var limits = new Stack<(int Depth, string N)>();
        int depth = 0;
        string prev = "";
        for (int x = 0; x < t.Count; x++)
        {
            Tok tok = t[x];
            string low = tok.Text.ToLowerInvariant();
            int nx = Next(t, x);
            string next = nx < 0 ? "" : t[nx].Text.ToLowerInvariant();
            if ((tok.Kind == 'w' && low == "dbo" || low == "[dbo]") && next == ".")
            {
                x = nx; // drop "dbo." and any space after it
                while (x + 1 < t.Count && t[x + 1].Kind == ' ') x++;
                continue;
            }
            if (tok.Kind == 'w')
            {
                if (low == "isnull") { sb.Append("ifnull"); prev = low; continue; }
                if (low == "getdate" && next == "(" && Next(t, nx) is int cl && cl > 0 && t[cl].Text == ")")
                {
                    // Unlike SQL Server's getdate(), which returns a datetime with fractional
                    // seconds, this gives local time as text, to the whole second.
                    sb.Append("(datetime('now','localtime'))");
                    x = cl; prev = ")";
                    continue;
                }
                if (low == "insert" && x == first && next != "into") { sb.Append(tok.Text).Append(" into"); prev = "into"; continue; }
                if (low == "truncate" && x == first && next == "table") { sb.Append("delete from"); x = nx; prev = "from"; continue; }
                if (low == "int" && next == "identity")
                {
                    sb.Append("integer");
                    x = nx;
                    if (Next(t, x) is int a && a > 0 && t[a].Text == "(")
                        while (t[x].Text != ")") x++;
                    prev = "integer";
                    continue;
                }
                if (low == "top" && (prev == "select" || prev == "distinct"))
                {
                    int n = nx;
                    if (next == "(") n = Next(t, nx);
                    if (n > 0 && t[n].Kind == 'n')
                    {
                        limits.Push((depth, t[n].Text));
                        x = next == "(" ? Next(t, n) : n;
                        continue;
                    }
                }
            }
            else if (tok.Kind == 's' && Canon(tok.Text.Substring(1, tok.Text.Length - 2)) is string d)
            {
                sb.Append('\'').Append(d).Append('\'');
                prev = tok.Text;
                continue;
            }
            else if (tok.Kind == 'p')
            {
                sb.Append(low);
                prev = low;
                continue;
            }
            else if (tok.Kind == 'n' && x + 1 < t.Count && t[x + 1].Kind == 'w')
            {
                sb.Append(tok.Text).Append(' ');
                prev = tok.Text;
                continue;
            }
            else if (tok.Text == "(") depth++;
            else if (tok.Text == ")")
            {
                if (limits.Count > 0 && limits.Peek().Depth == depth) sb.Append(" limit ").Append(limits.Pop().N);
                depth--;
            }
            sb.Append(tok.Text);
            if (tok.Kind != ' ') prev = low;
        }
        while (limits.Count > 0) sb.Append(" limit ").Append(limits.Pop().N);
        return (sb.ToString(), t[first].Text.ToLowerInvariant());
    }

    static int Next(List<Tok> t, int x)
    {
        for (int i = x + 1; i < t.Count; i++)
            if (t[i].Kind != ' ') return i;
        return -1;
    }

    static List<Tok> Tokens(string s)
    {
        var list = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            int j = i + 1;
            char kind;
            if (char.IsWhiteSpace(c))
            {
                while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                kind = ' ';
            }
            else if (c == '-' && At(s, j, '-'))
            {
                j = s.IndexOf('\n', j);
                if (j < 0) j = s.Length;
                kind = ' ';
            }
            else if (c == '/' && At(s, j, '*'))
            {
                j = s.IndexOf("*/", j + 1, StringComparison.Ordinal);
                j = j < 0 ? s.Length : j + 2;
                kind = ' ';
            }
            else if (c == '\'' || (c == 'N' || c == 'n') && At(s, j, '\''))
            {
                if (c != '\'') i = j++; // N'...': SQLite strings are Unicode already
                while (j < s.Length)
                {
                    if (s[j] != '\'') j++;
                    else if (At(s, j + 1, '\'')) j += 2;
                    else { j++; break; }
                }
                kind = 's';
            }
            else if (c == '[' || c == '"')
            {
                j = s.IndexOf(c == '[' ? ']' : '"', j) + 1;
                if (j == 0) j = s.Length;
                kind = 'q';
            }
            else if (c == '@')
            {
                while (j < s.Length && IsId(s[j])) j++;
                kind = 'p';
            }
            else if (char.IsDigit(c))
            {
                while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                kind = 'n';
            }
            else if (IsId(c))
            {
                while (j < s.Length && IsId(s[j])) j++;
                kind = 'w';
            }
            else kind = 'o';
            list.Add(new Tok(kind, s.Substring(i, j - i)));
            i = j;
        }
        return list;
    }

    static bool At(string s, int i, char c) => i < s.Length && s[i] == c;

    static bool IsId(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';

    static readonly Regex DateText = new Regex(
        @"^\s*(?:(\d{4})[-/](\d{1,2})[-/](\d{1,2})|(\d{1,2})/(\d{1,2})/(\d{4}))" +
        @"(?:[ T]+(\d{1,2}):(\d{2})(?::(\d{2})(?:\.\d+)?)?\s*([AaPp][Mm])?)?\s*$");

    /// <summary>Reads a date in the forms the screens and SQLite write: yyyy-M-d, yyyy/M/d, M/d/yyyy, with an optional time.</summary>
    public static bool TryDate(string s, out DateTime value)
    {
        value = default;
        Match m = DateText.Match(s);
        if (!m.Success) return false;
        GroupCollection g = m.Groups;
        int Num(int a, int b = 0) => g[a].Success ? int.Parse(g[a].Value) : b > 0 ? int.Parse(g[b].Value) : 0;
        int hour = Num(7);
        if (g[10].Success) hour = hour % 12 + (char.ToUpperInvariant(g[10].Value[0]) == 'P' ? 12 : 0);
        try
        {
            value = new DateTime(Num(1, 6), Num(2, 4), Num(3, 5), hour, Num(8), Num(9));
            return true;
        }
        catch (ArgumentOutOfRangeException)
        {
            return false;
        }
    }

    public static string Canon(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

    /// <summary>The stored form of a date-like text, or null when the text is no date.</summary>
    public static string Canon(string s) => TryDate(s, out DateTime d) ? Canon(d) : null;
}
