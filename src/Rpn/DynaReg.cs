/*
 * Derives a numeric code from a device ID by running a reverse-Polish expression once for each
 * character. Each run's final top of stack becomes the "key" variable for the next run, starting
 * from 0. The last result is returned as a decimal string padded to at least five characters.
 * Tokens are integer literals, the variables i, c and key, and binary and unary operators. Any
 * other token makes the method return "0".
 */
using System;

namespace Rpn
{
	/// <summary>
	/// Summary description for DynaReg.
	/// </summary>
	public class DynaReg
	{
		public static string GenCode(string DeviceID, string RpnString) 
		{	int i1; 
			// An ID longer than 10 characters keeps its first five and last five: "ABCDEFGHIJKL"
			// becomes "ABCDEHIJKL". An empty ID skips the loop and gives "00000".
			if (DeviceID.Length > 10) 
			{ DeviceID = DeviceID.Substring(0,5) + DeviceID.Substring(DeviceID.Length-5,5); 
			} 
			// The 100-slot stack and sp carry over between characters; a well-formed expression
			// leaves one value per run, which is popped after each run.
			int[] stack= new int[100]; int sp = 0; string text; 
			int keyValue = 0;
			for (int i=0; i<DeviceID.Length; i++) 
			{	int c = (int)DeviceID[i]; 
				// The trailing space makes the last token end at a space like the others; two
				// spaces in a row give an empty token, which fails int.Parse and returns "0".
				String line = RpnString.Trim() + " "; 

				for (i1 = line.IndexOf(" "); line.Length > 0; i1 = line.IndexOf(" ")) 
				{		
					text = line.Substring(0, i1);
					line = line.Substring(i1+1);
					int tl = 0;  
					// Wrapping the token in commas makes only whole operators match, so "=" or "<"
					// alone fall through to the literal branch.
					if (",+,-,*,/,%,^,==,!=,>=,<=,&&,||,&,|,<<,>>,".IndexOf("," + text  + ",") >= 0) 
					{
						// The first value popped, which was pushed last, is the right operand. So
						// "5 3 -" gives 5 - 3 = 2.
						int b = stack[--sp], a = stack[--sp]; 
						if (text.Equals("+")) {tl = a + b;}
						else if (text.Equals("-")) {tl = a - b;}
						else if (text.Equals("*")) {tl = a * b;}
						else if (text.Equals("/")) {tl = a / b;}
						else if (text.Equals("%")) {tl = a % b;}
						else if (text.Equals("^")) {tl = (int)Math.Pow((double)a,(double)b);}
						else if (text.Equals("==")) {tl = (a == b)? 1: 0;}
						else if (text.Equals("!=")) {tl = (a == b)? 0: 1;}
						else if (text.Equals(">=")) {tl = (a >= b)? 1: 0;}
						else if (text.Equals("<=")) {tl = (a <= b)? 1: 0;}
						else if (text.Equals("&&")) {tl = (a == 0 || b == 0)? 0: 1;}
						else if (text.Equals("||")) {tl = (a == 0 && b == 0)? 0: 1;}
						else if (text.Equals("&")) {tl = a & b;}
						else if (text.Equals("|")) {tl = a | b;}
						else if (text.Equals("<<")) {tl = a << b;}
						else if (text.Equals(">>")) {tl = a >> b;}
						stack[sp++] = tl; 
					}
					else if (",!,~,".IndexOf("," + text  + ",") >= 0) 
					{
						int a = stack[--sp]; 
						// "!" gives 1 for zero and 0 otherwise; "~" is the bitwise complement.
						if (text.Equals("!")) {tl = (a != 0)? 0: 1;}
						else if (text.Equals("~")) {tl = ~a;}
						stack[sp++] = tl; 
					}
					else 
					{	if (text.Equals("i")) {tl = i;}
						else if (text.Equals("c")) {tl = c;}
						else if (text.Equals("key")) {tl = keyValue;}
						else 
						{	try 
							{	tl = int.Parse(text); 
							} 
							catch (Exception) {return "0";} 
						} 
						stack[sp++] = tl; 
					} 
				} 
				// With "key 31 * c +" and ID "AB": 0*31+65 = 65, then 65*31+66 = 2081, which the
				// padding below returns as "02081".
				keyValue = stack[--sp];
			} 
			string key = keyValue.ToString(); 
			// Zeros are prepended until the length reaches five, so "-12" becomes "00-12", and
			// longer results stay as they are.
			for (; key.Length < 5; key = "0" + key) {} 
			return key; 
		} 
	}
}
