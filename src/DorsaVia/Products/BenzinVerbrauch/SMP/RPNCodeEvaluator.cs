/*
 * Turns a key string into a five-digit code by running a postfix (RPN) formula, supplied by the
 * caller, once for each character of the key. CalculateCode puts the character's index, its
 * character code and the running key into the formula text. RPN_EvalRPN then evaluates that text
 * on a stack, using RPN_Eval for binary operators and RPN_SingleEval for unary ones. Each result
 * is wrapped into 0..65536 and becomes the key for the next character. The final key is
 * zero-padded and cut to its last five digits.
 */
using System;
using System.Collections;

namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	public sealed class RPNCodeEvaluator
	{
		/// <summary>
		/// Every operator listed here must also have a case in RPN_Eval, or it evaluates to 0.
		/// </summary>
		private static bool RPN_IsTwoValueOperator(String op)
	{
			switch(op)
			{
				case "*":
				case "+":
				case "-":
				case "/":
				case "%":
				case "&&":
				case "||":
				case "==":
				case ">=":
				case "<=":
				case "<<":
				case ">>":
				case "&":
				case "|":
				case "!=":
				case "^":
					return true;
				default:
					return false;
			}
		}

		private static bool RPN_IsOneValueOperator(String op)
		{
			switch (op) 
			{
				case "!":
				case "~":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// val1 is the operand pushed earlier and val2 the one pushed later. Comparison and logical
		/// operators yield 1 or 0, and an operator with no case also yields 0.
		/// </summary>
		private static int RPN_Eval(int val1, int val2, String op)
		{
			switch(op)
			{
				case "+":
					return (val1 + val2);
				case "-":
					return (val1 - val2);
				case "*":
					return (val1 * val2);
				case "/":
					return (val1 / val2);
				case "%":
					return (val1 % val2);
				case "&&":
					if (val1 != 0 && val2 != 0)
						return 1;
					else
						return 0;
				case "||":
					if (val1 != 0 || val2 != 0)
						return 1;
					else
						return 0;
				case "==":
					if (val1 == val2)
						return 1;
					else
						return 0;
				case ">=":
					if (val1 >= val2)
						return 1;
					else
						return 0;
				case "<=":
					if (val1 <= val2)
						return 1;
					else
						return 0;
				case "<<":
					return (val1 << val2);
				case ">>":
					return (val1 >> val2);
				case "&":
					return (val1 & val2);
				case "|":
					return (val1 | val2);
				case "!=":
					if (val1 != val2)
						return 1;
					else
						return 0;
				case "^":
					return (val1 ^ val2);
			}
			return 0;
		}

		private static int RPN_SingleEval(int val, String op)
		{
			switch (op)
			{
				case "!":
					if (val != 0)
						return 0;
					else
						return 1;
				case "~":
					return (~val);
			}
			return 0;
		}

		private static int RPN_EvalRPN(String rpn)
		{
			// The trailing space means every token, the last one included, ends at a space, so
			// IndexOf finds a terminator until the string is used up. For example, "3 4 + 2 *"
			// pushes 3 and 4, "+" gives 7, 2 is pushed, and "*" leaves 14.
			rpn = rpn.Trim() + " ";
			String token = "";
			int value = 0;
			Stack myStack = new Stack();
			while (rpn.Length > 0)
			{
				token = rpn.Substring(0, rpn.IndexOf(" "));
				if (RPN_IsTwoValueOperator(token)) 
				{
					// Pops val2 first because it was pushed last, which keeps "-", "/", "%",
					// shifts and comparisons in written order.
					int val2 = (int) myStack.Pop();
					int val1 = (int) myStack.Pop();
					value = RPN_Eval(val1, val2, token);
					myStack.Push(value);
				} 
				else if (RPN_IsOneValueOperator(token)) 
				{
					int val1 = (int) myStack.Pop();
					value = RPN_SingleEval(val1, token);
					myStack.Push(value);
				} 
				else 
				{
					myStack.Push(int.Parse(token));
				}
				rpn = rpn.Substring(rpn.IndexOf(" ") + 1);
			}
			return (int) myStack.Pop();
		}

		private static int Char2ASCII(char val)
		{
			return (int) val;
		}

		/// <summary>
		/// For example, 70000 becomes 4464 and -5 becomes 65531. Because the loop runs only while
		/// the value is above 65536, 65536 itself is returned unchanged.
		/// </summary>
		private static double TrimOverUnderFlow(double key)
		{
			if (key > 65535)
				while (key > 65536)
					key = key - 65536; // 2^16
			while (key < 0)
				key = key + 65536; // 2^16
			return key;
		}

		public static String CalculateCode(String keyval, String RPNstring)
		{
			// For example, the 12-character "ABCDEFGHIJKL" becomes "ABCDEHIJKL".
			if (keyval.Length > 10)
				keyval = keyval.Substring(0, 5) + keyval.Substring(keyval.Length - 5);
			String strrpn = "";
			double key = 0;
			for (int i=0; i<keyval.Length; i++) 
			{
				int c = Char2ASCII(keyval[i]);
				// The formula is re-read from RPNstring on each pass, so earlier substitutions
				// never carry over. The substituted values are digit strings, which the later
				// Replace calls do not alter.
				strrpn = RPNstring;
				strrpn = strrpn.Replace("i", "" + i);
				strrpn = strrpn.Replace("c", "" + c);
				strrpn = strrpn.Replace("key", "" + key);
				key = TrimOverUnderFlow(RPN_EvalRPN(strrpn));
			}
			// With key 4464, "000004464" gives "04464". An empty keyval leaves key at 0 and gives
			// "00000".
			strrpn = "00000" + key;
			strrpn = strrpn.Substring(strrpn.Length - 5);
			return strrpn;
		}
	}
}
