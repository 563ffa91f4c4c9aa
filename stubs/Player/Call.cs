// Stand-in for the Unity editor's windows and inspector calling an entry's public members: evaluates one call chain given on the command line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Player
{
	/// <summary>
	/// "Type.Member.Method(args).Member": the longest dotted head that names a type, then its
	/// properties, fields and methods in turn. Arguments are numbers, 'text', true/false, null or
	/// chains themselves.
	/// </summary>
	internal sealed class Call
	{
		readonly string _text;
		int _at;

		Call(string text) { _text = text; }

		internal static object Evaluate(string text)
		{
			Call call = new Call(text);
			object result = call.Chain();
			if (call._at != text.Length) throw new FormatException("unexpected '" + text.Substring(call._at) + "'");
			return result;
		}

		object Chain()
		{
			List<KeyValuePair<string, object[]>> segments = new List<KeyValuePair<string, object[]>>();
			do
			{
				if (segments.Count > 0) _at++;
				string name = Name();
				segments.Add(new KeyValuePair<string, object[]>(name, Peek('(') ? Arguments() : null));
			}
			while (Peek('.'));
			int head = segments.TakeWhile(s => s.Value == null).Count();
			Type type = null;
			for (; head > 0 && type == null; head--) type = FindType(string.Join(".", segments.Take(head).Select(s => s.Key)));
			if (type == null) throw new ArgumentException("No type at the head of " + _text);
			object target = null;
			for (int i = head + 1; i < segments.Count; i++)
			{
				if (type == null) throw new NullReferenceException(segments[i - 1].Key + " is null");
				target = segments[i].Value == null ? Get(type, target, segments[i].Key) : Invoke(type, target, segments[i].Key, segments[i].Value);
				type = target?.GetType();
			}
			return target;
		}

		static object Get(Type type, object target, string name)
		{
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.FlattenHierarchy;
			PropertyInfo p = type.GetProperty(name, flags);
			if (p != null) return p.GetValue(target);
			FieldInfo f = type.GetField(name, flags);
			if (f != null) return f.GetValue(target);
			throw new MissingMemberException(type.Name, name);
		}

		static object Invoke(Type type, object target, string name, object[] args)
		{
			BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.FlattenHierarchy;
			foreach (MethodInfo m in type.GetMethods(flags).Where(m => m.Name == name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (args.Length > ps.Length || ps.Skip(args.Length).Any(p => !p.IsOptional)) continue;
				object[] values = new object[ps.Length];
				bool fits = true;
				for (int i = 0; i < ps.Length && fits; i++)
				{
					if (i < args.Length) fits = Fit(args[i], ps[i].ParameterType, out values[i]);
					else values[i] = ps[i].DefaultValue;
				}
				if (fits) return m.Invoke(target, values);
			}
			throw new MissingMethodException(type.Name, name + " with " + args.Length + " argument(s)");
		}

		static bool Fit(object arg, Type type, out object value)
		{
			value = arg;
			if (arg == null) return !type.IsValueType;
			if (type.IsInstanceOfType(arg)) return true;
			if (type.IsEnum && arg is string s) return Enum.TryParse(type, s, true, out value);
			if (arg is double && (type.IsPrimitive || type == typeof(decimal)) && type != typeof(bool) && type != typeof(char))
			{
				value = System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
				return true;
			}
			return false;
		}

		object[] Arguments()
		{
			_at++;
			List<object> args = new List<object>();
			while (!Peek(')'))
			{
				args.Add(Argument());
				if (Peek(',')) _at++;
			}
			_at++;
			return args.ToArray();
		}

		object Argument()
		{
			SkipSpaces();
			char c = _text[_at];
			if (c == '\'' || c == '"')
			{
				int end = _text.IndexOf(c, _at + 1);
				string s = _text.Substring(_at + 1, end - _at - 1);
				_at = end + 1;
				return s;
			}
			if (char.IsDigit(c) || c == '-')
			{
				int start = _at++;
				while (_at < _text.Length && (char.IsDigit(_text[_at]) || _text[_at] == '.')) _at++;
				return double.Parse(_text.Substring(start, _at - start), CultureInfo.InvariantCulture);
			}
			int mark = _at;
			string word = Name();
			if (word == "true" || word == "false") return word == "true";
			if (word == "null") return null;
			_at = mark;
			return Chain();
		}

		string Name()
		{
			SkipSpaces();
			int start = _at;
			while (_at < _text.Length && (char.IsLetterOrDigit(_text[_at]) || _text[_at] == '_')) _at++;
			if (start == _at) throw new FormatException("a name expected at " + start + " in " + _text);
			return _text.Substring(start, _at - start);
		}

		bool Peek(char c)
		{
			SkipSpaces();
			return _at < _text.Length && _text[_at] == c;
		}

		void SkipSpaces()
		{
			while (_at < _text.Length && _text[_at] == ' ') _at++;
		}

		static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name, false);
				if (t != null) return t;
			}
			return null;
		}
	}
}
