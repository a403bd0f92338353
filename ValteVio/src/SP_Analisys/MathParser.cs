/*
 * Evaluates a formula in one pass by recursive descent, computing each value as it is parsed
 * instead of building a tree. Calculate stores the text, the cursor and the parameter table in
 * fields. Each Parse method then reads from that shared cursor through PeekChar and hands the
 * tighter level below it the rest: sum, product, unary, power, primary. A syntax error, unknown
 * name or wrong argument count is thrown as a FormatException anywhere in that chain, and
 * Calculate turns it into false. The fields are reset on every Calculate call, so an instance
 * works on one formula at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ValteVio.SP_Analisys
{
    /// <summary>
    /// Evaluates the formula of a general equation. A formula names analysis parameters (trends,
    /// equations, advanced items, "_PseudoA_CF", "EPD") and numbers, joined by + - * / % ^ and
    /// parentheses, with the functions abs, sqrt, exp, log (natural), log10, sin, cos, tan, pow,
    /// min and max. A parameter stands for its current value, element 1 of its entry.
    /// </summary>
    public class MathParser
    {
        // The characters that end a name or a number, as the analysis configuration splits
        // formulas into names.
        private const string Delimiters = "+-*/%^(),";

        /// <summary>
        /// Shared parse state: the formula, the index of the next unread character, and the
        /// name-to-values table. Calculate sets all three before any Parse method runs.
        /// </summary>
        private string m_Expression;
        private int m_Pos;
        private Dictionary<string, List<double>> m_Parameters;

        /// <summary>
        /// Returns false, leaving Result unchanged, when the formula does not parse or names a
        /// parameter that Parameters does not hold. Otherwise Result[0] is the value.
        /// </summary>
        public bool Calculate(string Expression, Dictionary<string, List<double>> Parameters, double[] Result)
        {
            // Result only needs room for one element, since Result[0] is the only slot ever
            // written.
            if (string.IsNullOrWhiteSpace(Expression) || Result == null || Result.Length == 0)
                return false;

            m_Expression = Expression;
            m_Pos = 0;
            m_Parameters = Parameters;

            try
            {
                double value = ParseSum();
                // ParseSum stops at the first character it cannot use, so the length check rejects
                // leftovers. For "2 3", it reads 2, sees '3' as no operator and stops at index 2
                // of 3, so Calculate returns false.
                SkipSpace();
                if (m_Pos != m_Expression.Length)
                    return false;
                Result[0] = value;
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        // sum := product (('+' | '-') product)*
        private double ParseSum()
        {
            double value = ParseProduct();
            while (true)
            {
                char op = PeekChar();
                // Looping instead of recursing makes + and - left associative: 8-3-2 is (8-3)-2 =
                // 3.
                if (op == '+') { m_Pos++; value += ParseProduct(); }
                else if (op == '-') { m_Pos++; value -= ParseProduct(); }
                else return value;
            }
        }

        // product := unary (('*' | '/' | '%') unary)*
        private double ParseProduct()
        {
            double value = ParseUnary();
            while (true)
            {
                char op = PeekChar();
                // Division and % follow double rules without throwing: 1/0 gives infinity and 5%0
                // gives NaN, so Calculate still returns true.
                if (op == '*') { m_Pos++; value *= ParseUnary(); }
                else if (op == '/') { m_Pos++; value /= ParseUnary(); }
                else if (op == '%') { m_Pos++; value %= ParseUnary(); }
                else return value;
            }
        }

        // unary := ('+' | '-') unary | power
        private double ParseUnary()
        {
            char op = PeekChar();
            // Unary minus sits above power, so -2^2 is -(2^2) = -4. An exponent is read through
            // ParseUnary, so 2^-1 gives 0.5.
            if (op == '-') { m_Pos++; return -ParseUnary(); }
            if (op == '+') { m_Pos++; return ParseUnary(); }
            return ParsePower();
        }

        // power := primary ('^' unary)?   (right associative: 2^3^2 = 2^9)
        private double ParsePower()
        {
            double value = ParsePrimary();
            if (PeekChar() == '^')
            {
                m_Pos++;
                value = Math.Pow(value, ParseUnary());
            }
            return value;
        }

        // primary := '(' sum ')' | number | name | function '(' sum (',' sum)* ')'
        private double ParsePrimary()
        {
            char c = PeekChar();
            if (c == '(')
            {
                m_Pos++;
                double value = ParseSum();
                Expect(')');
                return value;
            }
            // PeekChar returns '\0' at the end, so "3+" stops here. A delimiter here means a
            // missing operand, as in "3*)" or "()".
            if (c == '\0' || Delimiters.IndexOf(c) >= 0)
                throw new FormatException("Operand expected at " + m_Pos.ToString());

            string token = ReadToken();

            double number;
            // A token that parses as a double, such as 2.5 or 1e3, is taken as a number and never
            // looked up as a parameter. The invariant culture fixes '.' as the decimal point.
            if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;

            // A name followed by '(', even across spaces, is treated as a function call before the
            // parameter table is consulted, so "abs (x)" calls abs.
            if (PeekChar() == '(')
            {
                m_Pos++;
                List<double> args = new List<double>();
                // Arguments are full sums, so pow(2+1, 2) gives 9. One argument is always parsed,
                // so "max()" fails in ParsePrimary.
                args.Add(ParseSum());
                while (PeekChar() == ',')
                {
                    m_Pos++;
                    args.Add(ParseSum());
                }
                Expect(')');
                return CallFunction(token, args);
            }

            List<double> entry;
            // Element 1 is the value used, so an entry needs at least two elements. A name whose
            // entry has one element is reported as unknown.
            if (m_Parameters != null && m_Parameters.TryGetValue(token, out entry) && entry != null && entry.Count > 1)
                return entry[1];

            throw new FormatException("Unknown name '" + token + "'");
        }

        // A name or number runs to the next space or delimiter. An exponent sign (1.5e-3) belongs
        // to the number.
        private string ReadToken()
        {
            int start = m_Pos;
            while (m_Pos < m_Expression.Length && !char.IsWhiteSpace(m_Expression[m_Pos]) && Delimiters.IndexOf(m_Expression[m_Pos]) < 0)
                m_Pos++;

            // Because '+' and '-' are delimiters, "1.5e-3" first stops as "1.5e". The sign and
            // digits are taken back in only when the part before 'e' parses as a number and a
            // digit follows the sign. So "rate-2" still reads as rate minus 2, since "rat" is no
            // number.
            string token = m_Expression.Substring(start, m_Pos - start);
            double mantissa;
            if ((token.EndsWith("e") || token.EndsWith("E")) && m_Pos + 1 < m_Expression.Length
                && (m_Expression[m_Pos] == '+' || m_Expression[m_Pos] == '-') && char.IsDigit(m_Expression[m_Pos + 1])
                && double.TryParse(token.Substring(0, token.Length - 1), NumberStyles.Float, CultureInfo.InvariantCulture, out mantissa))
            {
                m_Pos++;
                // Only digits follow the sign, so "1e-3.5" ends at "1e-3", and the leftover ".5"
                // makes Calculate return false.
                while (m_Pos < m_Expression.Length && char.IsDigit(m_Expression[m_Pos]))
                    m_Pos++;
                token = m_Expression.Substring(start, m_Pos - start);
            }
            return token;
        }

        private double CallFunction(string name, List<double> args)
        {
            // Function names match in any case, so SQRT and Sqrt both work. Parameter names match
            // as the dictionary compares them.
            switch (name.ToLowerInvariant())
            {
                case "abs": CheckArgs(name, args, 1); return Math.Abs(args[0]);
                case "sqrt": CheckArgs(name, args, 1); return Math.Sqrt(args[0]);
                case "exp": CheckArgs(name, args, 1); return Math.Exp(args[0]);
                case "ln":
                case "log": CheckArgs(name, args, 1); return Math.Log(args[0]);
                case "log10": CheckArgs(name, args, 1); return Math.Log10(args[0]);
                case "sin": CheckArgs(name, args, 1); return Math.Sin(args[0]);
                case "cos": CheckArgs(name, args, 1); return Math.Cos(args[0]);
                case "tan": CheckArgs(name, args, 1); return Math.Tan(args[0]);
                case "pow": CheckArgs(name, args, 2); return Math.Pow(args[0], args[1]);
                // min and max take exactly two arguments, so min(1,2,3) throws through CheckArgs.
                case "min": CheckArgs(name, args, 2); return Math.Min(args[0], args[1]);
                case "max": CheckArgs(name, args, 2); return Math.Max(args[0], args[1]);
                default: throw new FormatException("Unknown function '" + name + "'");
            }
        }

        private static void CheckArgs(string name, List<double> args, int count)
        {
            if (args.Count != count)
                throw new FormatException(name + " takes " + count.ToString() + " argument(s)");
        }

        /// <summary>
        /// Throws when c is missing, so an unclosed "(2+3" makes Calculate return false.
        /// </summary>
        private void Expect(char c)
        {
            if (PeekChar() != c)
                throw new FormatException("'" + c + "' expected at " + m_Pos.ToString());
            m_Pos++;
        }

        /// <summary>
        /// Moves m_Pos past spaces as a side effect. Returning '\0' at the end lets callers test
        /// for end of input without a bounds check.
        /// </summary>
        private char PeekChar()
        {
            SkipSpace();
            return m_Pos < m_Expression.Length ? m_Expression[m_Pos] : '\0';
        }

        private void SkipSpace()
        {
            while (m_Pos < m_Expression.Length && char.IsWhiteSpace(m_Expression[m_Pos]))
                m_Pos++;
        }
    }
}
