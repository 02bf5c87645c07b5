// Stands in for the DevExpress reporting library.
using System;
using System.Globalization;

namespace DevExpress.Data
{
	/// <summary>
	/// Evaluates the expressions of calculated fields and formatting rules: [field] references,
	/// 'text' and number literals, the comparisons == != &lt; &lt;= &gt; &gt;= and Iif(condition, then, else).
	/// Text is compared with text, anything else as numbers.
	/// </summary>
	public class ExpressionEvaluator
	{
		private readonly string _text;
		private readonly Func<string, object> _field;
		private int _pos;

		private ExpressionEvaluator(string text, Func<string, object> field)
		{
			_text = text;
			_field = field;
		}

		public static object Evaluate(string expression, Func<string, object> field)
		{
			ExpressionEvaluator evaluator = new ExpressionEvaluator(expression ?? "", field);
			object value = evaluator.Comparison();
			evaluator.Skip();
			if (evaluator._pos < evaluator._text.Length)
			{
				throw new FormatException("Unexpected '" + evaluator._text.Substring(evaluator._pos) + "' in expression " + expression);
			}
			return value;
		}

		private object Comparison()
		{
			object left = Primary();
			Skip();
			foreach (string op in new[] { "==", "!=", "<>", "<=", ">=", "=", "<", ">" })
			{
				if (string.CompareOrdinal(_text, _pos, op, 0, op.Length) == 0)
				{
					_pos += op.Length;
					return Compare(left, op, Primary());
				}
			}
			return left;
		}

		private static bool Compare(object left, string op, object right)
		{
			if (left is string || right is string)
			{
				bool equal = string.Equals(Convert.ToString(left, CultureInfo.CurrentCulture), Convert.ToString(right, CultureInfo.CurrentCulture));
				if (op == "==" || op == "=")
				{
					return equal;
				}
				if (op == "!=" || op == "<>")
				{
					return !equal;
				}
				return false;
			}
			if (left == null || right == null || left is DBNull || right is DBNull)
			{
				return (op == "==" || op == "=") && left == right;
			}
			int order = Convert.ToDouble(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(right, CultureInfo.InvariantCulture));
			switch (op)
			{
				case "<": return order < 0;
				case "<=": return order <= 0;
				case ">": return order > 0;
				case ">=": return order >= 0;
				case "!=":
				case "<>": return order != 0;
				default: return order == 0;
			}
		}

		private object Primary()
		{
			Skip();
			if (_pos >= _text.Length)
			{
				throw new FormatException("Unexpected end of expression " + _text);
			}
			char c = _text[_pos];
			if (c == '(')
			{
				_pos++;
				object value = Comparison();
				Expect(')');
				return value;
			}
			if (c == '[')
			{
				int end = _text.IndexOf(']', _pos);
				string name = _text.Substring(_pos + 1, end - _pos - 1);
				_pos = end + 1;
				return _field(name);
			}
			if (c == '\'')
			{
				int end = _text.IndexOf('\'', _pos + 1);
				string value = _text.Substring(_pos + 1, end - _pos - 1);
				_pos = end + 1;
				return value;
			}
			int start = _pos;
			while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '.' || _text[_pos] == '-'))
			{
				_pos++;
			}
			string word = _text.Substring(start, _pos - start);
			if (word.Equals("Iif", StringComparison.OrdinalIgnoreCase))
			{
				Expect('(');
				object condition = Comparison();
				Expect(',');
				object whenTrue = Comparison();
				Expect(',');
				object whenFalse = Comparison();
				Expect(')');
				return condition is bool && (bool)condition ? whenTrue : whenFalse;
			}
			return double.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		private void Expect(char c)
		{
			Skip();
			if (_pos >= _text.Length || _text[_pos] != c)
			{
				throw new FormatException("'" + c + "' expected in expression " + _text);
			}
			_pos++;
		}

		private void Skip()
		{
			while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
			{
				_pos++;
			}
		}
	}
}
