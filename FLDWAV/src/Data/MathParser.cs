/*
 * Evaluates an arithmetic expression with a recursive-descent parser that shares one cursor,
 * position, over text. Calculate resets the cursor, and the call chain runs from lowest to highest
 * precedence: ParseSum, ParseProduct, ParseUnary, ParsePower, then ParseAtom for numbers,
 * parentheses, functions and parameters. Parameter values stay in the dictionary between Calculate
 * calls, so SetParameter must run before each expression that names them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace FLDWAV.Data
{
    /// <summary>
    /// 조위 파일 (TID) 의 하류단 식 (예: "h + 0.0001 * Q^2") 을 계산합니다. 숫자, 매개변수 (SetParameter 로 지정),
    /// + - * / ^, 괄호, 단항 부호와 함수 sqrt, exp, log, log10, abs 를 씁니다.
    /// </summary>
    internal class MathParser
    {
        /// <summary>
        /// Names are case-insensitive, so "Q" and "q" refer to the same value, and setting a name
        /// again overwrites it.
        /// </summary>
        private readonly Dictionary<string, double> parameters = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        private string text;
        private int position;

        /// <summary>
        /// 식의 매개변수 값을 지정합니다.
        /// </summary>
        public void SetParameter(string name, double value)
        {
            this.parameters[name] = value;
        }

        /// <summary>
        /// 식을 계산합니다.
        /// </summary>
        /// <exception cref="FormatException">식을 해석할 수 없을 때</exception>
        public double Calculate(string expression)
        {
            // A null expression becomes empty, which then fails in ParseAtom because it finds no
            // name.
            this.text = expression ?? string.Empty;
            this.position = 0;
            double value = this.ParseSum();
            this.SkipSpace();
            // Any character left after a complete sum is rejected; "2 3" parses 2, stops at '3',
            // and throws here.
            if (this.position < this.text.Length)
                throw new FormatException("식을 해석할 수 없습니다: " + this.text);
            return value;
        }

        private double ParseSum()
        {
            double value = this.ParseProduct();
            while (true)
            {
                // The loop makes addition and subtraction left-associative: "5-2-1" gives (5-2)-1
                // = 2.
                if (this.Accept('+')) value += this.ParseProduct();
                else if (this.Accept('-')) value -= this.ParseProduct();
                else return value;
            }
        }

        private double ParseProduct()
        {
            double value = this.ParseUnary();
            while (true)
            {
                if (this.Accept('*')) value *= this.ParseUnary();
                else if (this.Accept('/')) value /= this.ParseUnary();
                else return value;
            }
        }

        private double ParseUnary()
        {
            // Unary minus wraps ParsePower, so "-2^2" is -(2^2) = -4, not 4.
            if (this.Accept('-')) return -this.ParseUnary();
            if (this.Accept('+')) return this.ParseUnary();
            return this.ParsePower();
        }

        private double ParsePower()
        {
            double value = this.ParseAtom();
            // The exponent is parsed with ParseUnary, which can reach ParsePower again, so powers
            // are right-associative and accept a signed exponent: "2^3^2" = 2^9 = 512, and "2^-1"
            // = 0.5.
            if (this.Accept('^'))
                value = Math.Pow(value, this.ParseUnary());
            return value;
        }

        private double ParseAtom()
        {
            this.SkipSpace();
            if (this.Accept('('))
            {
                double value = this.ParseSum();
                this.Expect(')');
                return value;
            }

            int start = this.position;
            if (this.position < this.text.Length && (char.IsDigit(this.text[this.position]) || this.text[this.position] == '.'))
            {
                while (this.position < this.text.Length && (char.IsDigit(this.text[this.position]) || this.text[this.position] == '.'))
                    this.position++;
                // 지수 표기 (1.5E+02)
                if (this.position < this.text.Length && char.ToUpperInvariant(this.text[this.position]) == 'E')
                {
                    // The mark lets the cursor return to the 'E' when no exponent digits follow,
                    // leaving that letter unconsumed.
                    int mark = this.position++;
                    if (this.position < this.text.Length && (this.text[this.position] == '+' || this.text[this.position] == '-'))
                        this.position++;
                    if (this.position < this.text.Length && char.IsDigit(this.text[this.position]))
                    {
                        while (this.position < this.text.Length && char.IsDigit(this.text[this.position]))
                            this.position++;
                    }
                    else
                    {
                        this.position = mark;
                    }
                }
                // Invariant culture keeps '.' as the decimal separator whatever the system locale
                // is.
                return double.Parse(this.text.Substring(start, this.position - start), CultureInfo.InvariantCulture);
            }

            // When no number starts here, a run of letters, digits and underscores is read as a
            // function or parameter name.
            while (this.position < this.text.Length && (char.IsLetterOrDigit(this.text[this.position]) || this.text[this.position] == '_'))
                this.position++;
            string name = this.text.Substring(start, this.position - start);
            if (name.Length == 0)
                throw new FormatException("식을 해석할 수 없습니다: " + this.text);

            // A name followed by '(' is a function call. Accept skips spaces first, so "sqrt (x)"
            // also works.
            if (this.Accept('('))
            {
                double argument = this.ParseSum();
                this.Expect(')');
                switch (name.ToLowerInvariant())
                {
                    case "sqrt": return Math.Sqrt(argument);
                    case "exp": return Math.Exp(argument);
                    case "log": return Math.Log(argument);
                    case "log10": return Math.Log10(argument);
                    case "abs": return Math.Abs(argument);
                    default: throw new FormatException("알 수 없는 함수입니다: " + name);
                }
            }

            double parameter;
            // Every name that is not a function must have been given a value through SetParameter.
            if (!this.parameters.TryGetValue(name, out parameter))
                throw new FormatException("지정되지 않은 매개변수입니다: " + name);
            return parameter;
        }

        private void SkipSpace()
        {
            while (this.position < this.text.Length && char.IsWhiteSpace(this.text[this.position]))
                this.position++;
        }

        /// <summary>
        /// Skipping whitespace before every match lets spaces appear around any operator or
        /// parenthesis.
        /// </summary>
        private bool Accept(char c)
        {
            this.SkipSpace();
            if (this.position < this.text.Length && this.text[this.position] == c)
            {
                this.position++;
                return true;
            }
            return false;
        }

        private void Expect(char c)
        {
            if (!this.Accept(c))
                throw new FormatException("'" + c + "' 가 필요합니다: " + this.text);
        }
    }
}
