// Stand-in for Boo's runtime: the one helper the scripts converted from UnityScript call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Joins the two as text: "" + 0.5f gives "0.5".
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
		}
	}
}
