// Stand-in for the component library's formula engine and number formats. PLAIN: a small evaluator
// (numbers, text, TRUE/FALSE, references and ranges, also on other sheets, + - * / ^ & and
// comparisons, and the functions the sample workbook uses); anything else gives #NAME?. Formats map
// onto .NET format strings ([$sym-lcid] becomes the symbol, ? becomes #).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace MindFusion.Spreadsheet
{
	/// <summary>An error value such as #DIV/0!.</summary>
	public sealed class FormulaError
	{
		internal FormulaError(string text) { Text = text; }
		public string Text { get; private set; }
		public override string ToString() { return Text; }
	}

	internal class Formula
	{
		[ThreadStatic] static HashSet<Cell> busy;
		static readonly FormulaError Name = new FormulaError("#NAME?"), Value = new FormulaError("#VALUE!"),
			Div0 = new FormulaError("#DIV/0!"), Ref = new FormulaError("#REF!"), NumErr = new FormulaError("#NUM!"), NA = new FormulaError("#N/A");
		static readonly Regex tokens = new Regex(@"\s*(""(?:[^""]|"""")*""|'(?:[^']|'')+'!|[A-Za-z_][\w\.]*!|\$?[A-Za-z]{1,3}\$?\d+|\d+\.?\d*(?:[eE][-+]?\d+)?|\.\d+|[A-Za-z_][\w\.]*|<=|>=|<>|[-+*/^&=<>(),:%])");

		readonly List<string> t = new List<string>();
		readonly Worksheet sheet;
		int p;

		Formula(string text, Worksheet sheet)
		{
			this.sheet = sheet;
			int i = 0;
			foreach (Match m in tokens.Matches(text))
			{
				if (m.Index != i && text.Substring(i, m.Index - i).Trim().Length > 0) throw new FormatException();
				t.Add(m.Groups[1].Value);
				i = m.Index + m.Length;
			}
			if (text.Substring(i).Trim().Length > 0) throw new FormatException();
		}

		internal static object ValueOf(Cell cell)
		{
			var d = cell.data;
			if (d == null || d is double || d is bool || d is DateTime) return d;
			var s = d as string;
			if (s == null) return d is IConvertible ? Convert.ToDouble(d, CultureInfo.InvariantCulture) : (object)d.ToString();
			if (s.StartsWith("'")) return s.Substring(1);
			if (!s.StartsWith("=") || s.Length == 1) return s;
			if (busy == null) busy = new HashSet<Cell>();
			if (!busy.Add(cell)) return Ref;
			try
			{
				var f = new Formula(s.Substring(1), cell.sheet);
				var v = Scalar(f.Compare());
				return f.p < f.t.Count ? Value : v ?? 0.0;
			}
			catch (FormatException) { return Name; }
			catch (ArgumentException) { return Ref; }
			finally { busy.Remove(cell); }
		}

		string Peek { get { return p < t.Count ? t[p] : ""; } }

		bool Eat(string s) { if (Peek == s) { p++; return true; } return false; }

		object Compare()
		{
			var a = Concat();
			for (string op = Peek; op == "=" || op == "<>" || op == "<" || op == ">" || op == "<=" || op == ">="; op = Peek)
			{
				p++;
				object x = Scalar(a), y = Scalar(Concat());
				// When one side is text and the other a number, both are compared as text, so
				// ="10">9 gives FALSE because "1" sorts before "9"; Excel ranks any text above any
				// number and gives TRUE.
				int c = x is double && y is double ? ((double)x).CompareTo((double)y) : string.Compare(Str(x), Str(y), StringComparison.OrdinalIgnoreCase);
				a = op == "=" ? c == 0 : op == "<>" ? c != 0 : op == "<" ? c < 0 : op == ">" ? c > 0 : op == "<=" ? c <= 0 : c >= 0;
			}
			return a;
		}

		object Concat()
		{
			var a = Add();
			while (Eat("&")) a = Str(Scalar(a)) + Str(Scalar(Add()));
			return a;
		}

		object Add()
		{
			var a = Mul();
			for (string op = Peek; op == "+" || op == "-"; op = Peek)
			{
				p++;
				a = Arith(a, Mul(), op == "+" ? (Func<double, double, double>)((x, y) => x + y) : (x, y) => x - y);
			}
			return a;
		}

		object Mul()
		{
			var a = Pow();
			for (string op = Peek; op == "*" || op == "/"; op = Peek)
			{
				p++;
				var b = Pow();
				if (op == "/" && Scalar(b) is double && (double)Scalar(b) == 0 && !(Scalar(a) is FormulaError)) a = Div0;
				else a = Arith(a, b, op == "*" ? (Func<double, double, double>)((x, y) => x * y) : (x, y) => x / y);
			}
			return a;
		}

		object Pow()
		{
			var a = Unary();
			while (Eat("^")) a = Arith(a, Unary(), Math.Pow);
			return a;
		}

		object Unary()
		{
			if (Eat("-")) return Arith(0.0, Unary(), (x, y) => x - y);
			if (Eat("+")) return Unary();
			var v = Primary();
			if (Eat("%")) v = Arith(v, 100.0, (x, y) => x / y);
			return v;
		}

		object Primary()
		{
			string s = Peek;
			p++;
			if (s == "(") { var v = Compare(); if (!Eat(")")) throw new FormatException(); return v; }
			if (s.StartsWith("\"")) return s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
			double d;
			if (s.Length > 0 && (char.IsDigit(s[0]) || s[0] == '.') && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
			Worksheet target = sheet;
			if (s.EndsWith("!"))
			{
				string name = s.Substring(0, s.Length - 1);
				if (name.StartsWith("'")) name = name.Substring(1, name.Length - 2).Replace("''", "'");
				target = sheet.workbook != null ? sheet.workbook.Worksheets[name] : null;
				if (target == null) throw new ArgumentException(name);
				s = Peek;
				p++;
			}
			int c, r;
			if (Address.TryCell(s, out c, out r))
			{
				int c2 = c, r2 = r;
				if (Eat(":"))
				{
					if (!Address.TryCell(Peek, out c2, out r2)) throw new FormatException();
					p++;
				}
				return new CellRange(target, new CellRect(c, r, c2, r2));
			}
			string fn = s.ToUpperInvariant();
			if (fn == "TRUE" || fn == "FALSE") return fn == "TRUE";
			if (!Eat("(")) throw new FormatException();
			var args = new List<object>();
			if (!Eat(")"))
			{
				do args.Add(Compare()); while (Eat(","));
				if (!Eat(")")) throw new FormatException();
			}
			return Call(fn, args);
		}

		static object Scalar(object v)
		{
			var range = v as CellRange;
			return range != null ? range.sheet.Cells[range.Left, range.Top].Value : v;
		}

		static string Str(object v)
		{
			if (v is bool) return (bool)v ? "TRUE" : "FALSE";
			return v is double ? ((double)v).ToString(CultureInfo.CurrentCulture) : v != null ? v.ToString() : "";
		}

		static object Num(object v)
		{
			v = Scalar(v);
			if (v == null) return 0.0;
			if (v is double || v is FormulaError) return v;
			if (v is bool) return (bool)v ? 1.0 : 0.0;
			if (v is DateTime) return ((DateTime)v).ToOADate();
			double d;
			return double.TryParse(v.ToString(), out d) ? d : (object)Value;
		}

		static object Arith(object a, object b, Func<double, double, double> f)
		{
			a = Num(a);
			b = Num(b);
			if (a is FormulaError) return a;
			if (b is FormulaError) return b;
			double r = f((double)a, (double)b);
			return double.IsNaN(r) || double.IsInfinity(r) ? NumErr : (object)r;
		}

		/// <summary>Numbers of the arguments: numeric cells of ranges, and the scalar arguments.</summary>
		static List<double> Numbers(IEnumerable<object> args)
		{
			var list = new List<double>();
			foreach (var a in args)
			{
				var range = a as CellRange;
				if (range != null) list.AddRange(range.sheet.CellsIn(range.rect, false).Select(c => c.Value).OfType<double>());
				else if (Num(a) is double) list.Add((double)Num(a));
			}
			return list;
		}

		static bool Criterion(object value, string crit)
		{
			var m = Regex.Match(crit ?? "", @"^(<=|>=|<>|<|>|=)?(.*)$");
			string op = m.Groups[1].Value;
			double y;
			bool number = double.TryParse(m.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out y);
			// a numeric criterion with <, >, <= or >= matches numbers only, not text or empty cells
			if (number && !(value is double) && op.Length > 0 && op != "=" && op != "<>") return false;
			// The criterion value is matched literally, so unlike Excel's COUNTIF and SUMIF, * and
			// ? are not wildcards: the criterion a* matches only cells whose text is a* itself.
			int c = number && value is double ? ((double)value).CompareTo(y) : string.Compare(Str(value), m.Groups[2].Value, StringComparison.OrdinalIgnoreCase);
			return op == "<" ? c < 0 : op == ">" ? c > 0 : op == "<=" ? c <= 0 : op == ">=" ? c >= 0 : op == "<>" ? c != 0 : c == 0;
		}

		static double Variance(List<double> x, bool sample)
		{
			double mean = x.Average();
			return x.Sum(v => (v - mean) * (v - mean)) / (x.Count - (sample ? 1 : 0));
		}

		static double Solve(Func<double, double> f, double guess)
		{
			double r = guess;
			for (int i = 0; i < 100; i++)
			{
				double y = f(r), dy = (f(r + 1e-7) - y) / 1e-7;
				double next = r - y / dy;
				if (Math.Abs(next - r) < 1e-10) return next;
				r = next;
			}
			return double.NaN;
		}

		static object Call(string fn, List<object> a)
		{
			Func<int, double, double> n = (i, def) =>
			{
				if (i >= a.Count) return def;
				var v = Num(a[i]);
				if (v is FormulaError) throw new InvalidCastException();
				return (double)v;
			};
			try
			{
				var err = a.Select(Scalar).OfType<FormulaError>().FirstOrDefault();
				if (err != null && fn != "IFERROR" && fn != "TYPE") return err;
				double r, np, pm, pv, fv, ty;
				switch (fn)
				{
					case "SUM": return Numbers(a).Sum();
					case "AVERAGE": return Numbers(a).Count == 0 ? Div0 : (object)Numbers(a).Average();
					case "COUNT": return (double)Numbers(a).Count;
					case "MAX": return Numbers(a).DefaultIfEmpty().Max();
					case "MIN": return Numbers(a).DefaultIfEmpty().Min();
					case "MEDIAN":
						var s = Numbers(a).OrderBy(x => x).ToList();
						return s.Count == 0 ? NumErr : (object)(s.Count % 2 == 1 ? s[s.Count / 2] : (s[s.Count / 2 - 1] + s[s.Count / 2]) / 2);
					case "VAR": return Variance(Numbers(a), true);
					case "VARP": return Variance(Numbers(a), false);
					case "STDEV": return Math.Sqrt(Variance(Numbers(a), true));
					case "STDEVP": return Math.Sqrt(Variance(Numbers(a), false));
					case "COUNTIF": return (double)((CellRange)a[0]).Count(c => Criterion(c.Value, Str(Scalar(a[1]))));
					case "SUMIF":
						var src = ((CellRange)a[0]).ToList();
						var sum = a.Count > 2 ? ((CellRange)a[2]).ToList() : src;
						return src.Select((c, i) => Criterion(c.Value, Str(Scalar(a[1]))) && i < sum.Count && sum[i].Value is double ? (double)sum[i].Value : 0).Sum();
					case "ABS": return Math.Abs(n(0, 0));
					case "SQRT": return Math.Sqrt(n(0, 0));
					case "EXP": return Math.Exp(n(0, 0));
					case "LN": return Math.Log(n(0, 0));
					case "LOG": return Math.Log(n(0, 0), n(1, 10));
					case "PI": return Math.PI;
					case "SIN": return Math.Sin(n(0, 0));
					case "COS": return Math.Cos(n(0, 0));
					case "TAN": return Math.Tan(n(0, 0));
					case "POWER": return Math.Pow(n(0, 0), n(1, 1));
					// Math.Round rejects a negative digit count with ArgumentOutOfRangeException,
					// which the catch below turns into #VALUE!, so ROUND(1234,-2) gives #VALUE!
					// here where Excel gives 1200.
					case "ROUND": return Math.Round(n(0, 0), (int)n(1, 0), MidpointRounding.AwayFromZero);
					case "TRUNC": { double f = Math.Pow(10, n(1, 0)); return Math.Truncate(n(0, 0) * f) / f; }
					case "INT": return Math.Floor(n(0, 0));
					case "MOD": return n(1, 0) == 0 ? Div0 : (object)(n(0, 0) - n(1, 0) * Math.Floor(n(0, 0) / n(1, 0)));
					case "FACT": { double f = 1; for (int i = 2; i <= (int)n(0, 0); i++) f *= i; return f; }
					case "GCD":
						{
							long g = 0;
							foreach (var x in Numbers(a)) { long y = (long)x; while (y != 0) { long tmp = g % y; g = y; y = tmp; } }
							return (double)Math.Abs(g);
						}
					case "NOW": return DateTime.Now;
					case "TODAY": return DateTime.Today;
					case "IF": return Truth(a[0]) ? (a.Count > 1 ? Scalar(a[1]) : true) : (a.Count > 2 ? Scalar(a[2]) : false);
					case "AND": return a.All(Truth);
					case "OR": return a.Any(Truth);
					case "NOT": return !Truth(a[0]);
					case "CHOOSE": { int i = (int)n(0, 0); return i >= 1 && i < a.Count ? Scalar(a[i]) : Value; }
					case "TYPE": { var v = Scalar(a[0]); return v is string ? 2.0 : v is bool ? 4.0 : v is FormulaError ? 16.0 : 1.0; }
					case "CONCATENATE": return string.Concat(a.Select(x => Str(Scalar(x))));
					case "LEN": return (double)Str(Scalar(a[0])).Length;
					case "UPPER": return Str(Scalar(a[0])).ToUpper();
					case "LOWER": return Str(Scalar(a[0])).ToLower();
					case "IFERROR": return Scalar(a[0]) is FormulaError ? Scalar(a[1]) : Scalar(a[0]);
					case "VLOOKUP":
						{
							var table = (CellRange)a[1];
							var key = Scalar(a[0]);
							int col = (int)n(2, 1);
							bool approx = a.Count < 4 || Truth(a[3]);
							int found = -1;
							for (int row = table.Top; row <= table.Bottom; row++)
							{
								var v = table.sheet.Cells[table.Left, row].Value;
								if (v == null) continue;
								int c = v is double && key is double ? ((double)v).CompareTo((double)key) : string.Compare(Str(v), Str(key), StringComparison.OrdinalIgnoreCase);
								if (c == 0) { found = row; break; }
								if (approx && c < 0) found = row;
								if (approx && c > 0) break;
							}
							return found < 0 ? NA : table.sheet.Cells[table.Left + col - 1, found].Value;
						}
					case "PV":
						r = n(0, 0); np = n(1, 0); pm = n(2, 0); fv = n(3, 0); ty = n(4, 0);
						return r == 0 ? -(pm * np + fv) : -(pm * (1 + r * ty) * (Math.Pow(1 + r, np) - 1) / r + fv) / Math.Pow(1 + r, np);
					case "FV":
						r = n(0, 0); np = n(1, 0); pm = n(2, 0); pv = n(3, 0); ty = n(4, 0);
						return r == 0 ? -(pv + pm * np) : -(pv * Math.Pow(1 + r, np) + pm * (1 + r * ty) * (Math.Pow(1 + r, np) - 1) / r);
					case "PMT":
						r = n(0, 0); np = n(1, 0); pv = n(2, 0); fv = n(3, 0); ty = n(4, 0);
						return r == 0 ? -(pv + fv) / np : -(pv * Math.Pow(1 + r, np) + fv) * r / ((1 + r * ty) * (Math.Pow(1 + r, np) - 1));
					case "NPER":
						r = n(0, 0); pm = n(1, 0); pv = n(2, 0); fv = n(3, 0); ty = n(4, 0);
						return r == 0 ? -(pv + fv) / pm : Math.Log((pm * (1 + r * ty) - fv * r) / (pm * (1 + r * ty) + pv * r)) / Math.Log(1 + r);
					case "RATE":
						np = n(0, 0); pm = n(1, 0); pv = n(2, 0); fv = n(3, 0); ty = n(4, 0);
						return Solve(x => pv * Math.Pow(1 + x, np) + pm * (1 + x * ty) * (Math.Pow(1 + x, np) - 1) / x + fv, n(5, 0.1));
					case "IRR":
						var flows = Numbers(a.Take(1));
						return Solve(x => flows.Select((v, i) => v / Math.Pow(1 + x, i)).Sum(), n(1, 0.1));
					case "SLN": return (n(0, 0) - n(1, 0)) / n(2, 1);
					case "SYD": return (n(0, 0) - n(1, 0)) * (n(2, 1) - n(3, 1) + 1) * 2 / (n(2, 1) * (n(2, 1) + 1));
					case "DB":
						{
							double cost = n(0, 0), life = n(2, 1), month = n(4, 12), rate = Math.Round(1 - Math.Pow(n(1, 0) / cost, 1 / life), 3), total = 0, dep = 0;
							for (int i = 1; i <= (int)n(3, 1); i++)
							{
								dep = i == 1 ? cost * rate * month / 12 : i == (int)life + 1 ? (cost - total) * rate * (12 - month) / 12 : (cost - total) * rate;
								total += dep;
							}
							return dep;
						}
					default: return Name;
				}
			}
			catch (InvalidCastException) { return Value; }
			catch (ArgumentOutOfRangeException) { return Value; }
		}

		static bool Truth(object v)
		{
			v = Num(v);
			return v is double && (double)v != 0;
		}

		static readonly Regex currency = new Regex(@"\[\$([^-\]]*)(-[0-9A-Fa-f]+)?\]");

		/// <summary>The value as text under an Excel-style format (plain mapping onto .NET formats).</summary>
		internal static string Format(object value, string format)
		{
			if (value == null) return "";
			if (value is bool) return (bool)value ? "TRUE" : "FALSE";
			bool general = string.IsNullOrEmpty(format) || format.Equals("General", StringComparison.OrdinalIgnoreCase);
			try
			{
				if (value is DateTime)
					return general ? ((DateTime)value).ToString("g") : ((DateTime)value).ToString(format);
				if (value is double)
				{
					double d = (double)value;
					if (general) return d.ToString("G10");
					// Excel's ? keeps a space in place of a missing digit so that decimals line
					// up, but after it becomes # the digit is dropped without padding: 0.5 under
					// ?.?? shows .5.
					string f = currency.Replace(format, m => "\"" + m.Groups[1].Value + "\"").Replace('?', '#');
					if (Regex.IsMatch(f, "[yd]|h:|mm:ss")) return DateTime.FromOADate(d).ToString(f);
					return d.ToString(f);
				}
			}
			catch (FormatException) { }
			catch (ArgumentException) { }
			return value.ToString();
		}
	}
}
