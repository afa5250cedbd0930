// Stand-in for SQL Server (see StandInFactory.cs): rewrites exactly the T-SQL forms the product
// sends into PostgreSQL's dialect.
namespace SqlServerStandIn
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    public static class TSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static string Rewrite(string sSql)
        {
            // String literals are set aside first, so that nothing inside them is rewritten.
            List<string> oLiterals = new List<string>();
            string s = Regex.Replace(sSql, "'(?:[^']|'')*'", x => { oLiterals.Add(x.Value); return "\u0001" + (oLiterals.Count - 1) + "\u0002"; });

            s = Regex.Replace(s, @"GETDATE\s*\(\s*\)", "LOCALTIMESTAMP", I);
            // CONVERT(varchar, x, 106): dd Mon yyyy.
            s = Regex.Replace(s, @"CONVERT\s*\(\s*varchar\s*,\s*([^,()]+?)\s*,\s*106\s*\)", "to_char($1, 'DD Mon YYYY')", I);
            // A number glued to a keyword (= 1AND, = 5ORDER BY): SQL Server reads it, PostgreSQL not.
            s = Regex.Replace(s, @"(?<![\w.@$\u0001])(\d+(?:\.\d+)?)(?=[A-Za-z]{2})", "$1 ");
            // A bare or EXEC procedure call, name 'a',1,...: the procedure is a set-returning function.
            Match m = Regex.Match(s, @"^\s*(?:EXEC(?:UTE)?\s+)?(?!SELECT\b)([A-Za-z_][\w.]*)\s+([\u0001\d@-].*?)\s*;?\s*$", I);
            if (m.Success) s = "SELECT * FROM " + m.Groups[1].Value + "(" + m.Groups[2].Value + ")";
            // IF [NOT] EXISTS (q) stmt [ELSE stmt]: a DO block.
            m = Regex.Match(s, @"^\s*IF\s+((?:NOT\s+)?EXISTS)\s*\(", I);
            if (m.Success)
            {
                int i = m.Length, iDepth = 1;
                for (; iDepth > 0; i++) iDepth += s[i] == '(' ? 1 : s[i] == ')' ? -1 : 0;
                string sCondition = m.Groups[1].Value + " " + s.Substring(m.Length - 1, i - m.Length + 1);
                string[] sBranches = Regex.Split(s.Substring(i), @"\bELSE\b", I);
                s = "DO $standin$ BEGIN IF " + sCondition + " THEN " + sBranches[0].Trim() + "; " +
                    (sBranches.Length > 1 ? "ELSE " + sBranches[1].Trim() + "; " : "") + "END IF; END $standin$";
            }

            return Regex.Replace(s, "\u0001(\\d+)\u0002", x => oLiterals[int.Parse(x.Groups[1].Value)]);
        }
    }
}
